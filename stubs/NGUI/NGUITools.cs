// Stand-in for NGUI's NGUITools and NGUIMath (plain: the helpers the code calls; widget bounds come from width and height around a centre pivot)
using UnityEngine;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static Camera FindCameraForLayer(int layer)
	{
		int layerMask = 1 << layer;
		foreach (UICamera uiCamera in Object.FindObjectsOfType<UICamera>())
		{
			Camera cam = uiCamera.GetComponent<Camera>();
			if (cam != null && (cam.cullingMask & layerMask) != 0)
				return cam;
		}
		Camera main = Camera.main;
		if (main != null && (main.cullingMask & layerMask) != 0)
			return main;
		foreach (Camera cam in Object.FindObjectsOfType<Camera>())
			if (cam.enabled && (cam.cullingMask & layerMask) != 0)
				return cam;
		return null;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
			return null;
		T comp = go.GetComponent<T>();
		Transform t = go.transform.parent;
		while (t != null && comp == null)
		{
			comp = t.gameObject.GetComponent<T>();
			t = t.parent;
		}
		return comp;
	}
}

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		if (content == null || relativeTo == null)
			return new Bounds(Vector3.zero, Vector3.zero);
		bool found = false;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled)
				continue;
			for (int corner = 0; corner < 4; corner++)
			{
				// Corners are taken around the widget's centre in this stub; NGUI's widget corners
				// follow each widget's pivot.
				Vector3 local = new Vector3((corner % 2 == 0 ? -0.5f : 0.5f) * w.width, (corner < 2 ? -0.5f : 0.5f) * w.height, 0f);
				Vector3 p = ToLocal(relativeTo, ToWorld(w.transform, local));
				if (!found)
				{
					min = max = p;
					found = true;
				}
				else
				{
					min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
					max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
				}
			}
		}
		if (!found)
			return new Bounds(Vector3.zero, Vector3.zero);
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		b.SetMinMax(min, max);
		return b;
	}

	/// <summary>
	/// Only each parent's scale and position are applied here, with no rotation; NGUI works through
	/// Unity's transform matrices, which include rotation.
	/// </summary>
	static Vector3 ToWorld(Transform t, Vector3 p)
	{
		for (; t != null; t = t.parent)
		{
			Vector3 s = t.localScale;
			Vector3 o = t.localPosition;
			p = new Vector3(p.x * s.x + o.x, p.y * s.y + o.y, p.z * s.z + o.z);
		}
		return p;
	}

	static Vector3 ToLocal(Transform t, Vector3 world)
	{
		Vector3 origin = ToWorld(t, Vector3.zero);
		Vector3 unit = ToWorld(t, Vector3.one);
		return new Vector3(Div(world.x - origin.x, unit.x - origin.x), Div(world.y - origin.y, unit.y - origin.y), Div(world.z - origin.z, unit.z - origin.z));
	}

	static float Div(float a, float b)
	{
		return b == 0f ? 0f : a / b;
	}
}
