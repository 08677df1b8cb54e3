/*
 * Holds a public 2D offset value on a GameObject and has no behaviour of its own.
 */
using UnityEngine;

public class UITableOffset : MonoBehaviour {

	public Vector2 offset;

}
