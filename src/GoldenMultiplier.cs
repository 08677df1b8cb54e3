/*
 * A floating multiplier popup. Setting multiplier writes the label text. Setting position places
 * the popup and starts a chained animation: the label rises and tilts to ±16°, then shrinks to
 * zero after a short delay, and removeDone destroys the whole popup.
 */
using UnityEngine;
using System.Collections;

public class GoldenMultiplier : MonoBehaviour {
	private Camera _camera;
	public int multiplier {
		set {
			UILabel label = gameObject.GetComponentInChildren<UILabel>();
			label.text = value.ToString() + 'X';
		}
	}
	public Vector3 position {
		set {
			// The screen point is converted through the scene object named Camera, so its z must
			// be the wanted distance from that camera.
			_camera = GameObject.Find("Camera").GetComponent<Camera>();
			gameObject.transform.position = _camera.ScreenToWorldPoint(value);

			//animation
			GameObject label = ChildFinder.FindChildByName(gameObject, "Label");
			
			//move up
			Vector3 newPosition = label.transform.localPosition;
			newPosition.y += 52.15764f;
			Hashtable moveUp = iTween.Hash("position", newPosition, "islocal", true, "easetype", "linear", "time", 0.286472353f);
			iTween.MoveTo(label, moveUp);
			
			//rotate
			gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
			Vector3 newAngle = new Vector3(0, 0, 16f);
			// Random.Range with integer bounds excludes 2, so the tilt is left or right with even
			// odds.
			if(UnityEngine.Random.Range(0,2) == 0) {
				newAngle = new Vector3(0, 0, -16f);
			}
			Hashtable rotateTwo = iTween.Hash("rotation", newAngle, "islocal", true, "easetype", "linear", "time", 0.286472353f, "oncomplete", "_HandleTweenComplete", "oncompletetarget", gameObject);
			iTween.RotateTo(label, rotateTwo);
		}
	}
	
	private void _HandleTweenComplete() {
		GameObject label = ChildFinder.FindChildByName(gameObject, "Label");
		
		Hashtable shrink = iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.25f, "delay", .12132346f, "islocal", true, "easetype", "linear", "oncomplete", "removeDone", "oncompletetarget", gameObject);
		iTween.ScaleTo(label, shrink);
	}
	
	void removeDone() {
		Destroy(gameObject);
	}
}
