/// <summary>
/// Sets the picked boolean variable to true on the first click, then runs the base click handler.
/// </summary>
public class SocialMediaSupportButton : OpenWebPageButton
{
	protected override void OnClick()
	{
		bool buttonWasClicked = Singleton<VarManager>.Instance.GetVar<bool>(varPicker.selected);

		if (!buttonWasClicked)
		{
			Singleton<VarManager>.Instance.SetVar<bool>(varPicker.selected, true);
		}

		base.OnClick();
	}
}
