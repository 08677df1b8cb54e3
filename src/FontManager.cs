using UnityEngine;

/// <summary>
/// Gives a label the font its language needs. No replacement font is registered for any language,
/// so a label gets back its original font and size.
/// </summary>
public class FontManager : Singleton<FontManager>
{
	public void GetReplacementFont(UILabel label, Object font, int size)
	{
		label.ambigiousFont = font;
		label.fontSize = size;
	}
}
