using System.Collections;
using App.Definitions;
using UnityEngine;

// The following class handles the animation of the cast blast.
public class CastBlastManager : MonoBehaviour {
	/// <summary>
	/// Holds both blast sprites so the single alpha tween can fade them together.
	/// </summary>
	private ArrayList _blast;
	
	void Start ()
	{
		// Create a sprite that will propagade itself outward and fade in.
		_blast = new ArrayList();
		
		GameObject blast = ResourceManager.Instance.InstantiateByName(Constants.SPRITE_BLAST_WHITE, gameObject.transform.position, gameObject);

		// First sprite grows from nothing to 10 times its size over 0.3 seconds, ignoring time
		// scale.
		blast.transform.localScale = new Vector3(0, 0, 1);
		Hashtable ht = new Hashtable();
		ht.Add(Constants.ITWEEN_KEY_EASYTYPE, Constants.EASE_OUT_QUINT);
		ht.Add(Constants.ITWEEN_KEY_SCALE, new Vector3(10,10,1));
		ht.Add(Constants.ITWEEN_KEY_TIME, 0.3f);
		ht.Add(Constants.ITWEEN_KEY_IGNORE_TIMESCALE, true);
		// This ease type key is added after the one above; if both name the same key,
		// Hashtable.Add throws.
		ht.Add(Constants.ITWEEN_KEY_EASETYPE, iTween.EaseType.linear);
		iTween.ScaleTo(blast, ht);
		
		_blast.Add(blast);
		
		// Now do the same thing, but much quicker, like a fast "lightning flash", to provide
		// an explosive + fading visual affect of the blast expanding and fading at the same time.
		blast = ResourceManager.Instance.InstantiateByName(Constants.SPRITE_BLAST_WHITE, gameObject.transform.position, gameObject);

		// Second sprite starts at 5 times its size and shrinks to 1 in the same 0.3 seconds,
		// giving a quick flash.
		blast.transform.localScale = new Vector3(5, 5, 1);
		ht = new Hashtable();
		ht.Add(Constants.ITWEEN_KEY_EASYTYPE, Constants.EASE_OUT_QUART);
		ht.Add(Constants.ITWEEN_KEY_SCALE, new Vector3(1,1,1));
		ht.Add(Constants.ITWEEN_KEY_TIME, 0.3f);
		ht.Add(Constants.ITWEEN_KEY_IGNORE_TIMESCALE, true);
		ht.Add(Constants.ITWEEN_KEY_EASETYPE, iTween.EaseType.linear);
		iTween.ScaleTo(blast, ht);
		
		_blast.Add(blast);
		
		// This uses Hashtable parameters instead of function parameters.
		// It performs an AlphaTween which will fade the sprites.
		ht = new Hashtable();
		// Alpha tween runs on this object, 1 to 0 over 0.3 seconds after a 0.01 second delay.
		ht.Add(Constants.ITWEEN_KEY_FROM, 1);
		ht.Add(Constants.ITWEEN_KEY_TO, 0);
		ht.Add(Constants.ITWEEN_KEY_TIME, 0.3f);
		ht.Add(Constants.ITWEEN_KEY_DELAY, 0.01f);
		ht.Add(Constants.ITWEEN_KEY_ONUPDATE, Constants.ITWEEN_FUNC_UPDATE_ALPHA);
		ht.Add(Constants.ITWEEN_KEY_ONUPDATETARGET, gameObject);
		// Completion destroys both sprites and this object, so the blast cleans up on its own.
		ht.Add(Constants.ITWEEN_KEY_ONCOMPLETE, Constants.ITWEEN_FUNC_COMPLETE_ALPHA);
		ht.Add(Constants.ITWEEN_KEY_ONCOMPLETETARGET, gameObject);
		ht.Add(Constants.ITWEEN_KEY_EASETYPE, iTween.EaseType.linear);
		iTween.ValueTo(gameObject, ht);
	}
	
	private void _UpdateAlphaTween( float newAlpha )
	{
		// This funcion gets called on every update of the AlphaTween.
		// This function will fade the color and its alpha channel
		foreach (GameObject blast in _blast)
		{
			if (blast != null) {
				// Assumes each blast sprite carries a tk2dSprite component.
				tk2dSprite blastSprite = blast.GetComponent<tk2dSprite>();
				
				Color color = blastSprite.color;
				color.a = newAlpha;
				blastSprite.color = color;
			}
		}
	}
	
	private void _CompleteAlphaTween()
	{
		// ITween complete call back.  Once all tweens are done, we want to
		// clean up our sprites and our blast controller.
		foreach (GameObject blast in _blast)
		{
			// Destroying the sprites and then this object ends the whole blast.
			Destroy(blast);
		}
		
		Destroy(gameObject);
	}
	
	void Update () {
	
	}
}
