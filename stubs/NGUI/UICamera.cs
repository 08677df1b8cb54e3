// Stand-in for NGUI's UICamera (plain: the touch the code reads; clicks come through UnityEngine.StandIn.Click, which sends OnPress and OnClick as UICamera would)
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	public static MouseOrTouch currentTouch = new MouseOrTouch();
}
