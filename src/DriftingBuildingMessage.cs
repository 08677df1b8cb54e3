using UnityEngine;

/// <summary>
/// A landmark message: a sprite and a label that slide in to their position, stay for showTime
/// seconds and then remove themselves.
/// </summary>
public class DriftingBuildingMessage : MonoBehaviour
{
	public UISprite sprite;
	public UILabel label;
	public Vector3 moveInOffset = new Vector3(-15f, 0f, 0f);
	public float moveInTime = 0.4f;
	public float showTime = 2f;

	private Vector3 _moveInPosition;
	private float _age = -1f;

	public void UseSprite(string spriteName, int width, int height)
	{
		sprite.spriteName = spriteName;
		sprite.SetDimensions(width, height);
		sprite.gameObject.SetActive(true);
	}

	public void UseLabel(string text)
	{
		label.text = text;
		label.gameObject.SetActive(true);
	}

	public void SetMoveInPosition(Vector3 position)
	{
		_moveInPosition = position;
	}

	public void MoveIn()
	{
		transform.localPosition = _moveInPosition + moveInOffset;
		_age = 0f;
	}

	private void Update()
	{
		if (_age < 0f)
		{
			return;
		}
		_age += Time.deltaTime;
		transform.localPosition = Vector3.Lerp(_moveInPosition + moveInOffset, _moveInPosition, _age / moveInTime);
		if (_age >= moveInTime + showTime)
		{
			Destroy(gameObject);
		}
	}
}
