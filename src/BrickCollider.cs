using UnityEngine;

/// <summary>
/// Shared base type used to tell brick-related colliders apart.
/// </summary>
public class BrickCollider : MonoBehaviour 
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
