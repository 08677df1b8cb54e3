using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its active children out top to bottom, each below the previous one's bounds, at Start and
/// whenever repositionNow is set; onReposition follows each layout.
/// </summary>
public class UIRelativeTable : MonoBehaviour
{
	public bool repositionNow;
	public List<Transform> children = new List<Transform>();
	public Action onReposition;

	private void Start()
	{
		_Reposition();
	}

	private void LateUpdate()
	{
		if (repositionNow)
		{
			repositionNow = false;
			_Reposition();
		}
	}

	private void _Reposition()
	{
		children.Clear();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (child.gameObject.activeSelf)
			{
				children.Add(child);
			}
		}

		float y = 0f;
		foreach (Transform child in children)
		{
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(child, child);
			Vector3 position = child.localPosition;
			position.y = y - bounds.max.y;
			child.localPosition = position;
			y -= bounds.size.y;
		}

		if (onReposition != null)
		{
			onReposition();
		}
	}
}
