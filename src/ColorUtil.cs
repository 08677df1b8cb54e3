using UnityEngine;

public static class ColorUtil
{
	/// <summary>
	/// 0xRRGGBB to an opaque colour.
	/// </summary>
	public static Color fromHex(int rgb)
	{
		return new Color(((rgb >> 16) & 0xFF) / 255f, ((rgb >> 8) & 0xFF) / 255f, (rgb & 0xFF) / 255f, 1f);
	}
}
