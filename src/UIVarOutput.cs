using UnityEngine;

/// <summary>
/// Shows the value of the VarManager variable that varPicker names in the UILabel on its object.
/// </summary>
public class UIVarOutput : MonoBehaviour
{
	public VarPicker varPicker = new VarPicker();

	private UILabel _label;

	private void Awake()
	{
		_label = GetComponent<UILabel>();
	}

	private void Update()
	{
		if (string.IsNullOrEmpty(varPicker.selected) || !Singleton<VarManager>.Instance.HasVar(varPicker.selected))
		{
			return;
		}
		_label.text = Singleton<VarManager>.Instance.GetVarString(varPicker.selected);
	}
}
