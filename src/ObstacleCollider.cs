using UnityEngine;

/// <summary>
/// Subtype of BrickCollider with no behaviour of its own.
/// </summary>
public class ObstacleCollider : BrickCollider 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
