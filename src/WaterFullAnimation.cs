using System.Collections;
using UnityEngine;

/// <summary>
/// Water filling the brick's position bar: the water piece named resourceName rises from startPosY
/// to moveToPosY of the bar's height in length seconds, and is as wide as the bar (size is the
/// piece's own width). containerObj holds it.
/// </summary>
public class WaterFullAnimation : MonoBehaviour
{
	public string resourceName;
	public float startPosY;
	public float length;
	public float size;
	public float moveToPosY;
	public GameObject containerObj;

	private GameObject _water;
	private float _height;

	void Awake()
	{
		if (containerObj == null)
		{
			containerObj = new GameObject(name + "Water");
			containerObj.transform.parent = transform;
			containerObj.transform.localPosition = Vector3.zero;
		}
	}

	IEnumerator Start()
	{
		_water = Singleton<ResourceManager>.Instance.InstantiateByName(resourceName, transform.position, containerObj);
		_water.transform.localPosition = new Vector3(0f, startPosY, 0f);
		for (float time = 0f; time < length; time += Time.deltaTime)
		{
			_SetWaterY(Mathf.Lerp(startPosY, moveToPosY * _height, time / length));
			yield return null;
		}
		_SetWaterY(moveToPosY * _height);
	}

	public void UpdateClip(float width, float height)
	{
		_height = height;
		if (_water != null)
		{
			_water.transform.localScale = new Vector3(width / size, 1f, 1f);
		}
	}

	private void _SetWaterY(float y)
	{
		Vector3 position = _water.transform.localPosition;
		position.y = y;
		_water.transform.localPosition = position;
	}
}
