using UnityEngine;

public class CoinParticle : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Self-destructs three seconds after spawning, through the method named by DESTROY_GO.
		Invoke (Constants.DESTROY_GO, 3);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Invoked by name, so renaming it breaks the timed destroy.
	/// </summary>
	void _Destroy()
	{
		// Destory this object instance
		Destroy(gameObject);
	}
}
