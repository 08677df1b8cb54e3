using System;

/// <summary>
/// Base of the inspector pickers: the chosen name is in selected; editorName labels the picker in
/// the editor.
/// </summary>
[Serializable]
public abstract class ConstantPicker
{
	public string selected;

	protected string editorName;
}
