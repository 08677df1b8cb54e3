using UnityEngine;

/// <summary>
/// The ground the tower stands on. Its height is the top of its highest box collider.
/// </summary>
public class Floor : MonoBehaviour
{
	public float houseIndex;

	public float realHeight
	{
		get { return GetRealHeight(); }
	}

	public float GetRealHeight()
	{
		float height = transform.position.y;
		foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>())
		{
			height = Mathf.Max(height, box.bounds.max.y);
		}
		return height;
	}
}
