using App.Definitions;
using UnityEngine;

/// <summary>
/// Shows the tutorial's panel panelIndex while the step lasts. With continue shown, the panel's
/// continue button ends the step; without it, the subclass ends it on the action the panel asks for.
/// </summary>
public class TutorialPanelStep : TutorialStep
{
	public const string PANEL = "TutorialPanel";
	public const string CONTINUE = "TutorialContinue";

	public int panelIndex;

	private bool _showContinue = true;
	private string _effectEvent;
	private GameObject _panel;

	public TutorialPanelStep SetShowContinue(bool showContinue)
	{
		_showContinue = showContinue;
		return this;
	}

	/// <summary>
	/// A cast event (the master's happy speech...) sent as the panel opens.
	/// </summary>
	public TutorialPanelStep SetEffectEvent(string effectEvent)
	{
		_effectEvent = effectEvent;
		return this;
	}

	public override void StartStep()
	{
		_panel = new GameObject(PANEL + panelIndex);
		_panel.transform.parent = transform;
		if (_showContinue)
		{
			GameObject button = new GameObject(CONTINUE);
			button.transform.parent = _panel.transform;
			button.AddComponent<UIButton>().onClick.Add(new EventDelegate(_TutorialStepDone));
		}
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.TUTORIAL_PANEL_OPEN, panelIndex));
		if (_effectEvent != null)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(_effectEvent, null, 0f));
		}
	}

	protected override void _TutorialStepDone()
	{
		Destroy(_panel);
		base._TutorialStepDone();
	}
}
