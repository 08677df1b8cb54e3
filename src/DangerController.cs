/*
 * Keeps this object over a target seen through another camera. It projects the target's world
 * position to screen space with that camera, then back into world space with the play camera.
 * SetGameObject supplies the target and camera read each frame, and a game-end event destroys this
 * object.
 */
using UnityEngine;
using App.Definitions;
using G;

public class DangerController : MonoBehaviour 
{	
	private Camera inGameCamera;
	private GameObject targetObject;
	private Camera objectCamera;
	
	// Use this for initialization
	void Start () 
	{
		inGameCamera = GameObject.Find(Constants.PLAY_CAMERA_GO_NAME).camera;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, _HandleGameEnd);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, _HandleGameEnd);
		}
	}
	
	public void SetGameObject(GameObject go, Camera c = null)
	{
		targetObject = go;
		
		// Without a camera argument, the background camera is used.
		if(c == null)
		{
			objectCamera = GameObject.Find(Constants.BACKGROUND_CAMERA_GO_NAME).GetComponent<Camera>();	
		}
		else
		{
			objectCamera = c;
		}
	}
	
    private Vector3 CalculateScreenCoordinates(Vector3 gameObjectWorldCoordinates, Camera fromCamera, Camera toCamera)
    {
        Vector3 screenCoordinates = new Vector3();
        screenCoordinates = fromCamera.WorldToScreenPoint(gameObjectWorldCoordinates);
        return toCamera.ScreenToWorldPoint(screenCoordinates);
    }
	
	// Update is called once per frame
	void Update () 
	{
        Vector3 ptr = CalculateScreenCoordinates(targetObject.transform.position, objectCamera, inGameCamera);
        // The point is nudged 0.02 outward on the target's side of x = 0 and 0.07 upward, while z
        // keeps this object's own depth.
        if (targetObject.transform.position.x > 0)
        {	// right side
            ptr.x += .02f;
        }
        else
        {   // left side
            ptr.x -= .02f;
        }
        
        ptr.z = transform.position.z;
        ptr.y += .07f;
        transform.position = ptr;
	}

    void _HandleGameEnd(EventData evnt)
    {
        Destroy(gameObject);
    }
}
