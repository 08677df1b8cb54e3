/*
 * Builds a ring of twelve rotating sun-ray objects and drives their colors and fade. CreateSunRays
 * spawns six clockwise rays with a rotation time of 6 and six counter-clockwise rays with 12, each
 * given the stored colors. SetColors recolors the rays, and FadeIn and FadeOut tween a shared
 * alpha factor through _UpdateAlphaTween. A finished fade-out destroys this object, and its
 * OnDestroy stops tweens and destroys every ray.
 */
using UnityEngine;
using System.Collections;

public class SunRays: MonoBehaviour {
	private const int Big_Count = 6;
	private const int Small_Count = 6;
	private const float Big_Time = 5;
	private const float Small_Time = 8;

	private ArrayList mSunRaysArray;

	/// <summary>
	/// Stored so that rays created after SetColors get the same colors.
	/// </summary>
	private Color mSunColor = new Color (1, 1, 1, 0);
	private Color mTailColor = new Color (1, 1, 1, (float)127/255);

	// Use this for initialization
	void Start () {
		// Skipped when CreateSunRays has already run, so Start does not build a second set.
		if (mSunRaysArray == null) {
			CreateSunRays ();
		}
	}
	
	void OnDestroy() {
		iTween.Stop (gameObject);
		_DestroyAllSunRays ();
	}

	public void CreateSunRays() {
		mSunRaysArray = new ArrayList ();
		// 360 / 6 = 60, so both sets start at 0, 60, …, 300 degrees and differ only in direction
		// and rotation time.
		float rotateAngle = 360 / Big_Count;
		for (int index = 0; index < Big_Count; index++) {
			_CreateSunRay(true, Big_Count, index*rotateAngle);
		}
		
		rotateAngle = 360 / Small_Count;
		for (int index = 0; index < Small_Count; index++) {
			// The time argument comes from Big_Count: 6 for the clockwise set and 2 × 6 = 12 for
			// this set.
			_CreateSunRay(false, 2 * Big_Count, rotateAngle * index);
		}
	}

	private void _CreateSunRay(bool isClockwise, float time, float angle) {
		GameObject sunRay = Singleton<ResourceManager>.Instance.InstantiateByName (CCC.PF_SunRay, transform.position, gameObject);
		sunRay.transform.Rotate (new Vector3(0, 0, angle));

		sunRay.GetComponent<RotationTween> ().rotateClockwise = isClockwise;
		sunRay.GetComponent<RotationTween> ().rotationTime = time;

		// Each ray takes this object's layer and a y scale of 0.5.
		sunRay.layer = gameObject.layer;
		sunRay.transform.localScale = new Vector3(1, 0.5f, 1);
		sunRay.GetComponent<SunRayGradient> ().Init (1);
		sunRay.GetComponent<SunRayGradient> ().SetColors (mSunColor, mTailColor);
		
		mSunRaysArray.Add (sunRay);
	}

	public void SetColors(Color sunColor, Color tailColor) {
		mSunColor = sunColor;
		mTailColor = tailColor;
		if (mSunRaysArray != null) {
			// Existing rays are recolored here; rays created later pick up the stored values.
			foreach (GameObject tmpSunRay in mSunRaysArray) {
				tmpSunRay.GetComponent<SunRayGradient>().SetColors(sunColor, tailColor);
			}
		}
	}

	private void _DestroyAllSunRays() {
		if (mSunRaysArray != null) {
			foreach (GameObject tmpSunRay in mSunRaysArray) {
				Destroy (tmpSunRay);
			}
		}
		// Left as an empty list rather than null, so later loops find no rays and Start does not
		// rebuild them.
		mSunRaysArray = new ArrayList ();
	}

	public void FadeIn () {
		float alphaFactor = 0;
		
		if (mSunRaysArray != null) {
			foreach (GameObject tmpSunRay in mSunRaysArray) {
				if (tmpSunRay != null) {
					SunRayGradient tmpRayGradient = tmpSunRay.GetComponent<SunRayGradient>();
					// Rays are set to a zero alpha factor before the tween, so a fade-in never
					// starts from an earlier alpha.
					tmpRayGradient.SetAlphaFactor(alphaFactor);
				}
			}
		}

		Hashtable fadeTween = new Hashtable();
		fadeTween.Add(CCC.P_From, alphaFactor);
		// Tweens the alpha factor linearly from 0 to 0.8 over 0.4; each step calls the method
		// named by CCC.CB_UpdateSunRayTweenAlpha on this object.
		fadeTween.Add(CCC.P_To, 0.8f);
		fadeTween.Add(CCC.P_Time, 0.4f);
		fadeTween.Add(CCC.P_OnUpdate, CCC.CB_UpdateSunRayTweenAlpha);
		fadeTween.Add(CCC.P_OnUpdateTarget, gameObject);
		fadeTween.Add(CCC.P_EaseType, iTween.EaseType.linear);
		iTween.ValueTo (gameObject, fadeTween);
	}
	
	public void FadeOut () {
		Hashtable fadeTween = new Hashtable();
		fadeTween.Add(CCC.P_From, 0.8f);
		fadeTween.Add(CCC.P_To, 0);
		fadeTween.Add(CCC.P_Time, 0.4f);
		fadeTween.Add(CCC.P_OnUpdate, CCC.CB_UpdateSunRayTweenAlpha);
		fadeTween.Add(CCC.P_OnUpdateTarget, gameObject);
		// After fading from 0.8 to 0, the tween calls the method named by
		// CCC.CB_OnSunRayTweenFadeOutComplete on this object.
		fadeTween.Add(CCC.P_OnComplete, CCC.CB_OnSunRayTweenFadeOutComplete);
		fadeTween.Add(CCC.P_OnCompleteTarget, gameObject);
		fadeTween.Add(CCC.P_EaseType, iTween.EaseType.linear);
		iTween.ValueTo (gameObject, fadeTween);
	}
	
	private void _UpdateAlphaTween(float newFadeFactor) {
		if (mSunRaysArray != null) {
			foreach (GameObject tmpSunRay in mSunRaysArray) {
				// Rays destroyed elsewhere compare equal to null in Unity and are skipped.
				if (tmpSunRay != null) {
					tmpSunRay.GetComponent<SunRayGradient>().SetAlphaFactor(newFadeFactor);
				}
			}
		}
	}

	private void _CompleteFadeOut() {
		// Destroying this object triggers OnDestroy, which removes the rays too.
		Destroy (gameObject);
	}
}
