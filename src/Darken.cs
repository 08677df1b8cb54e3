using UnityEngine;

public static class Darken
{
	// EndGameDialog.cs:88 resets the darkening with it after :48 set (0, 0, 0, 0.8); no value is shown, so none
	public static readonly Color defaultColor = new Color(0f, 0f, 0f, 0f);
}
