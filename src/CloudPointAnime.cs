/*
 * Plays a one-shot cloud effect. Play records the local position, shows the object and starts an
 * iTween move to (1.3, -3.5) over half a second. Animator events start the bounce animation and
 * later restore the position and hide the object, so Play can run again.
 */
using UnityEngine;
using System.Collections;

public class CloudPointAnime : MonoBehaviour 
{
	private tk2dSpriteAnimator bounceAnimator;
	private Vector3 originalPosition;

	// Use this for initialization
	void Start () 
	{
		// Initialize tk2dAnimator component
		bounceAnimator = base.GetComponent<tk2dSpriteAnimator>();
	}
	
	public void Play()
	{
		originalPosition = gameObject.transform.localPosition;
		gameObject.SetActive(true);
		
		Vector3 endPosition = new Vector3(1.3f, -3.5f);
		Hashtable ht = new Hashtable();
		ht.Add (Constants.FROM, 0f);
		ht.Add (Constants.DURATION, 0.5f);
		ht.Add (Constants.ON_UPDATE, true);
		ht.Add ("position", endPosition);
		ht.Add (Constants.ON_UPDATE_TARGET, gameObject);
		ht.Add (Constants.ON_UPDATE_METHOD, Constants.CLOUD_PARTICLE_ON_UPDATE_METHOD);
		ht.Add (Constants.ON_COMPLETE_METHOD, Constants.CLOUD_PARTICLE_ON_COMPLETE_METHOD);
		iTween.MoveTo(gameObject, ht);
	}

	private void OnUpdateTween(float t)
	{
		tk2dBaseSprite s = gameObject.GetComponent<tk2dBaseSprite>();
		// Only alpha changes, taken directly from the tween value t.
		s.color = new Color(s.color.r, s.color.g, s.color.b, t);
	}

	/// <summary>
	/// Called by animator when animation event is encountered
	/// </summary>
	private void AnimationStart()
	{
		bounceAnimator.Play(Constants.CLOUD_PARTICLE_ANIMATION_NAME);
	}
	
	private void AnimationEnd()
	{
		gameObject.transform.localPosition = originalPosition;
		gameObject.SetActive(false);
	}
		
	// Update is called once per frame
	void Update () 
	{
	}

	void OnDestroy()
	{
		// Stops any tween still running on this object.
		iTween.Stop(gameObject);
	}

}
