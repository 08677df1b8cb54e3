using UnityEngine;

/// <summary>
/// This class handles the height marker in the Play state
/// </summary>
public class CheckpointHeightLabel : MonoBehaviour
{
	// CONSTANTS //
	private const float MARKER_FACTOR = 10;
	// PUBLIC VARIABLES //
	public GameObject checkpointMarker;
	// PRIVATE VARIABLES //
	private UILabel label;
	
	public CheckpointHeightLabel()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// Update reads this label every frame, so the object must carry a UILabel.
		label = gameObject.GetComponent<UILabel> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The glyph is built from its code point so the file needs no non-ASCII character; the
		// height is world Y times MARKER_FACTOR, so y = 1.26 shows 13.
		label.text = ((char)8624).ToString() +
					 Mathf.Round (checkpointMarker.transform.position.y * MARKER_FACTOR).ToString();
	}
}
