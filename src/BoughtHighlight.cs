/*
 * Plays a short elastic grow tween on its game object to mark a purchase. ShowBoughtHighlight
 * resets the object to its resting scale and tweens it up. _HandleBoughtHighlightVisible tweens it
 * back to the resting scale with the same settings. The resting scale is captured in Start, or on
 * the first highlight if that comes first, and OnDestroy stops any tween still running.
 */
using UnityEngine;
using System.Collections;
using Strings;

public class BoughtHighlight : MonoBehaviour
{
	private const float scaleFactor = 1.15f;
	private const float scaleTime = 0.2f;
	
	private Vector3 defaultScale;
	
	
	void Start()
	{
		defaultScale = transform.localScale;
	}
	
	void OnDestroy()
	{
		iTween.Stop(gameObject);
	}
	
	public void ShowBoughtHighlight()
	{
		// initialize here, because start may be called later than awake and then we get the default scale instead of the final value
		if (defaultScale == Vector3.zero)
		{
			defaultScale = transform.localScale;
		}
		
		// Stopping first keeps a new highlight from stacking on one still in progress, and the
		// reset below makes every highlight start from rest.
		iTween.Stop(gameObject);
		
		transform.localScale = defaultScale;
		
		// For a resting scale of (1, 1, 1) the target is (1.15, 1.15, 1.15), reached over 0.2
		// seconds.
		Vector3 bigScale = defaultScale * scaleFactor;
		Hashtable goBack = new Hashtable();
	
		goBack.Add(StringTable.wwwTime(), scaleTime);
		goBack.Add(StringTable.wwwScaleTo(), bigScale);
		goBack.Add(StringTable.wwwIgnoreTimeScale(), false);
		goBack.Add(StringTable.wwwEaseType(), StringTable.iTweenEaseType_easeOutElastic());
		goBack.Add(StringTable.wwwLoopType(), StringTable.iTweenLoopType_none());
		goBack.Add(StringTable.wwwObj(), gameObject);
		
		iTween.ScaleTo(gameObject, goBack);
	}
	
	private void _HandleBoughtHighlightVisible() 
	{
        Hashtable goBack = new Hashtable();

        goBack.Add(StringTable.wwwTime(), scaleTime);
        goBack.Add(StringTable.wwwScaleTo(), defaultScale);
        goBack.Add(StringTable.wwwIgnoreTimeScale(), false);
        goBack.Add(StringTable.wwwEaseType(), StringTable.iTweenEaseType_easeOutElastic());
        goBack.Add(StringTable.wwwLoopType(), StringTable.iTweenLoopType_none());
        goBack.Add(StringTable.wwwObj(), gameObject);

        iTween.ScaleTo(gameObject, goBack);
	}
}
