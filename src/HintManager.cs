/*
 * Shows a hint panel with a message and two buttons, each running an optional caller delegate and
 * then closing the panel through StopHint. StopHint hides the panel and destroys the hint objects
 * when they are set.
 */
using UnityEngine;

public class HintManager : MonoBehaviour {

	[SerializeField]
	GameObject hintGUI;
	[SerializeField]
	GameObject hintMessage;
	[SerializeField]
	GameObject hintSureButton;
	[SerializeField]
	GameObject hintCancelButton;

	GameObject hint;
	GameObject hintTutorialWizardPrefab;

	/// <summary>
	/// Assigned only in Start, so Instance is null until this component has started.
	/// </summary>
	private static HintManager _instance;

	public static HintManager Instance {
		get { return _instance; }
	}

	void Start() {
		_instance = this;
	}

	void Update() {

	}

	/// <summary>
	/// Starts the hint.
	/// </summary>
	/// <param name="message">Message.</param>
	/// <param name="sureDelegate">Sure delegate.</param>
	/// <param name="cancelDelegate">Cancel delegate.</param>
	public void StartHint(string message, EventDelegate sureDelegate = null, EventDelegate cancelDelegate = null) {
		// Clearing both buttons first drops delegates left from an earlier hint, so each hint
		// fires only its own callbacks.
		hintSureButton.GetComponent<UIButton>().onClick.Clear();
		hintCancelButton.GetComponent<UIButton>().onClick.Clear();

		hintGUI.SetActive(true);
		hintMessage.GetComponent<UILabel>().text = message;

		if ( sureDelegate != null) {
			Debug.Log(Strings.StringTable.aDY () + sureDelegate.methodName);
			hintSureButton.GetComponent<UIButton>().onClick.Add (sureDelegate);
		}
		if (cancelDelegate != null) {
			hintCancelButton.GetComponent<UIButton>().onClick.Add (cancelDelegate);
		}
		// StopHint is added after the caller's delegate, so the caller's callback runs before the
		// panel is hidden.
		hintSureButton.GetComponent<UIButton>().onClick.Add (new EventDelegate (this.StopHint));
		hintCancelButton.GetComponent<UIButton>().onClick.Add (new EventDelegate (this.StopHint));
	}

	/// <summary>
	/// Makes the hint's wizard talk.
	/// </summary>
	void MakeWizardTalk() {
		hint.GetComponentInChildren<TutorialWizardAnimator>().Talk();
	}

	public void StopHint() {
		Debug.Log (Strings.StringTable.aDy ());

		foreach (EventDelegate del in hintSureButton.GetComponent<UIButton>().onClick) {
			Debug.Log (Strings.StringTable.aDZ () + del.methodName);
		}

		hintGUI.SetActive (false);
		if (hintTutorialWizardPrefab != null) {
			Destroy (hintTutorialWizardPrefab);
		}
		if (hint != null) {
			Destroy (hint);
		}
	}
}
