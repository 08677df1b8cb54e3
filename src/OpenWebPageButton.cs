using UnityEngine;

/// <summary>
/// Opens url when clicked.
/// </summary>
public class OpenWebPageButton : MonoBehaviour
{
	public string url;
	public VarPicker varPicker = new VarPicker();

	protected virtual void OnClick()
	{
		Application.OpenURL(url);
	}
}
