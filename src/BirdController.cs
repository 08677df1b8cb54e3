using UnityEngine;

/// <summary>
/// A bird of the bird stage: it flies across the screen from the left, and goes away when a brick
/// runs into it or the stage ends.
/// </summary>
public class BirdController : BrickCollider
{
	public float speed = 2f;

	void Update()
	{
		transform.position += Vector3.right * speed * Time.deltaTime;
	}

	public void HandleCollision(GameObject brick)
	{
		InitDestroy();
	}

	public void InitDestroy()
	{
		Destroy(gameObject);
	}
}
