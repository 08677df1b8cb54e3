// Stand-in for FingerGestures (plain: unit conversion by a fixed screen DPI, and a tap the player or a test gives to an object, delivered as the OnTap message)
using UnityEngine;

public enum DistanceUnit
{
	Pixels,
	Inches,
}

public class TapGesture
{
	public GameObject Selection { get; internal set; }
}

public class FingerGestures : MonoBehaviour
{
	public static float ScreenDPI = 160f;

	public static Vector2 Convert(Vector2 v, DistanceUnit fromUnit, DistanceUnit toUnit)
	{
		float pixels = fromUnit == DistanceUnit.Inches ? ScreenDPI : 1f;
		float to = toUnit == DistanceUnit.Inches ? ScreenDPI : 1f;
		return new Vector2(v.x * pixels / to, v.y * pixels / to);
	}

	public static void Tap(GameObject selection)
	{
		TapGesture gesture = new TapGesture();
		gesture.Selection = selection;
		selection.SendMessage("OnTap", gesture, SendMessageOptions.DontRequireReceiver);
	}
}
