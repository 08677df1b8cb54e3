using UnityEngine;

/// <summary>
/// The tutorials' pointing hand: it taps, over and over, towards the corner it is turned to.
/// </summary>
public class TutorialHandAnimator : MonoBehaviour
{
	private const float TAP_DISTANCE = 10f;
	private const float TAP_TIME = 0.4f;

	private Vector3 _tapDirection = new Vector3(1f, 1f, 0f);

	/// <summary>
	/// Turns the hand to point to its left-top: mirrored, tapping up and to the left.
	/// </summary>
	public void SetLeftTop()
	{
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3(-Mathf.Abs(scale.x), scale.y, scale.z);
		_tapDirection = new Vector3(-1f, 1f, 0f);
	}

	public void Play()
	{
		iTween.MoveAdd(gameObject, iTween.Hash("amount", _tapDirection * TAP_DISTANCE, "islocal", true, "time", TAP_TIME, "looptype", "pingPong"));
	}
}
