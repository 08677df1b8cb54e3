/// <summary>
/// The wizard casts and the player's wizard changes into the hat, outfit and mask set here.
/// </summary>
public class TutorialChangeOutfitStep : TutorialWizardStep
{
	/// <summary>
	/// Seconds between the wizard's cast and the wardrobe change; the STOP event and the end of the
	/// step come after the same delay.
	/// </summary>
	private const float CAST_TIME = 0.6f;

	/// <summary>
	/// A null slot leaves that wardrobe piece as it is, and each setter returns the step so the
	/// calls can be chained.
	/// </summary>
	private string _hat;
	private string _outfit;
	private string _mask;

	public TutorialChangeOutfitStep SetHat(string hat)
	{
		_hat = hat;
		return this;
	}

	public TutorialChangeOutfitStep SetOutFit(string outfit)
	{
		_outfit = outfit;
		return this;
	}

	public TutorialChangeOutfitStep SetMask(string mask)
	{
		_mask = mask;
		return this;
	}

	public override void StartStep()
	{
		base.StartStep();
		wizardObject.GetComponent<TutorialWizardAnimator>().Cast();
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.START_CHANGE_OUTFIT, null, 0f));
		// Invoke finds the method by its name, so renaming _ChangeOutfit without changing this
		// string means the outfit never changes and the step never ends.
		Invoke("_ChangeOutfit", CAST_TIME);
	}

	private void _ChangeOutfit()
	{
		if (_hat != null)
		{
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currHatVar, _hat);
		}
		if (_outfit != null)
		{
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currOutfitVar, _outfit);
		}
		if (_mask != null)
		{
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currMaskVar, _mask);
		}
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.STOP_CHANGE_OUTFIT, null, 0f));
		_TutorialStepDone();
	}
}
