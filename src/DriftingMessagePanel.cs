/*
 * Slides a two-label message panel in and out with iTween, and lets it creep rightward while
 * drifting is set. StartMoveIn tweens the content to the local origin. StartMoveOut tweens it to
 * at least 15 units right of the origin. Each tween's start callback dispatches a show or hide
 * CastStartEvent, and inMenu chooses the menu or normal variant. _isHide records which way the
 * last move went, so a move-in after a move-out starts from where the content was left.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Strings;

public class DriftingMessagePanel : MonoBehaviour
{
	/// <summary>
	/// Gap between the resting origin and the off-screen positions: move-in starts from x = -15,
	/// and move-out ends at x = +15 or beyond.
	/// </summary>
	private const float offsetX = -15;
	
	public UILabel message1Label;
	public UILabel message2Label;

	private bool _isHide;
	private bool _isDrifting;
	private Vector3 _startPosition;
	private bool _inMenu;

	public GameObject content;
	public float moveInTime = 0.4f;
	public float moveOutTime = 0.3f;

	public bool inMenu {
		set { _inMenu = value; }
	}

	private void Update ()
	{
		// The drift adds 0.5 units per second in world x, separately from the tweens; the move-out
		// start handler clears the flag.
		if (_isDrifting) {
			Vector3 pos = content.transform.position;
			pos.x += 0.5f * Time.deltaTime;
			content.transform.position = pos;
		}
	}

	private void OnDestroy ()
	{
		iTween.Stop (content);
	}

	public void SetMessages (string message1, string message2, bool ismaintain = true)
	{
		message1Label.text = message1;
		message2Label.text = message2;
	}

	public void StartMoveIn (GameObject target, string callbackname, float speed = 0)
	{
		Hashtable parameters = new Hashtable ();

		Vector3 middlePos = new Vector3 ();
		_startPosition = middlePos;
		Vector3 distance = middlePos;

		// Content is snapped to x = -15 only when the panel is not already hidden; after a
		// move-out it slides back in from wherever it was left.
		if (!_isHide) {
			distance.x += offsetX;
			content.transform.localPosition = distance;
		}
		content.SetActive (true);

		parameters.Add (StringTable.MMI_Param_IsLocalSpace (), true);
		parameters.Add (StringTable.Param_position (), middlePos);
		parameters.Add (StringTable.Param_time (), moveInTime);
		parameters.Add (StringTable.Param_speed (), speed);
		parameters.Add (StringTable.Param_onstart (), StringTable.HandleMoveInStarted ());
		parameters.Add (StringTable.Param_moveOption (), StringTable.MoveInOptionValue ());
		parameters.Add (StringTable.Param_onstarttarget (), gameObject);
		parameters.Add (StringTable.Param_oncomplete (), callbackname);
		parameters.Add (StringTable.Param_oncompletetarget (), target);

		iTween.MoveTo (content, parameters);
		_isHide = false;
	}

	private void _HandleMoveInStarted ()
	{
		if (_inMenu) {
			Singleton<EventManager>.Instance.DispatchEvent (new CastStartEvent (CastStartEvent.SHOW_DRIFTING_MESSAGE_IN_MENU, null, 0f));
		} else {
			Singleton<EventManager>.Instance.DispatchEvent (new CastStartEvent (CastStartEvent.SHOW_DRIFTING_MESSAGE, null, 0f));
		}
	}

	public void StartMoveOut (GameObject target = null, string callbackname = null, float speed = 0)
	{
		iTween.Stop (content);

		Hashtable parameters = new Hashtable ();

		Vector3 distance = content.transform.localPosition;
		// Clamps x to the origin so content that has not yet arrived still leaves from at least x
		// = 0. For example, content at -4 goes to 15, and content drifted to 3 goes to 18.
		if (distance.x < _startPosition.x) {
			distance.x = _startPosition.x;
		}
		distance.x -= offsetX;

		parameters.Add (StringTable.MMI_Param_IsLocalSpace (), true);
		parameters.Add (StringTable.Param_position (), distance);
		parameters.Add (StringTable.Param_time (), moveOutTime);
		parameters.Add (StringTable.Param_speed (), speed);
		parameters.Add (StringTable.Param_onstart (), StringTable.HandleMoveOutStart ());
		parameters.Add (StringTable.Param_moveOption (), StringTable.MoveOutOptionValue ());
		parameters.Add (StringTable.Param_moveOutTarget (), gameObject);

		// A completion callback is attached only when both a target and a callback name are
		// supplied.
		if (target != null && !string.IsNullOrEmpty (callbackname)) {
			parameters.Add (StringTable.Param_oncompletetarget (), target);
			parameters.Add (StringTable.Param_oncomplete (), callbackname);
		}
		iTween.MoveTo (content, parameters);
		_isHide = true;
	}

	public bool drifting {
		get { return _isDrifting; }
		set { _isDrifting = value; }
	}

	private void _HandleMoveOutStart ()
	{
		if (_inMenu) {
			Singleton<EventManager>.Instance.DispatchEvent (new CastStartEvent (CastStartEvent.HIDE_DRIFTING_MESSAGE_IN_MENU, null, 0f));
		} else {
			Singleton<EventManager>.Instance.DispatchEvent (new CastStartEvent (CastStartEvent.HIDE_DRIFTING_MESSAGE, null, 0f));
		}
		_isDrifting = false;
	}
}
