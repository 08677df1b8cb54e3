// Stand-in for NGUI's UIProgressBar and UIScrollBar (plain: keep their value)
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float _value = 1f;

	public float value
	{
		get { return _value; }
		set { _value = Mathf.Clamp(value, 0f, 1f); }
	}
}

public class UIScrollBar : UIProgressBar
{
}
