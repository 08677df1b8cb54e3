// Stand-in for NGUI's UIPanel, UIScrollView, UIGrid, UIDragScrollView, UIAnchor, UIPlaySound and SpringPanel (plain: keep their values; nothing is drawn or played)
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	[SerializeField] Vector4 _clipRange = new Vector4(0f, 0f, 300f, 200f);

	public Vector4 baseClipRegion
	{
		get { return _clipRange; }
		set { _clipRange = value; }
	}
}

public class UIScrollView : MonoBehaviour
{
}

public class UIGrid : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
	public float volume = 1f;
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;

	void Update()
	{
		transform.localPosition = target;
		enabled = false;
	}
}
