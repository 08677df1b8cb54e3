/*
 * Flies a UI star toward the screen spot of a scene object and then destroys it. PlayWithDelay
 * maps the target's world position from the scene camera to the UI camera and starts an easeInExpo
 * iTween MoveTo with the given delay. Without a target the star is destroyed at once.
 */
using UnityEngine;
using System.Collections;

public class ExtraWidthStarAnime : MonoBehaviour
{
    public void PlayWithDelay (float delay, GameObject target, Camera sceneCamera)
    {
        if (target == null)
        {
            Destroy (gameObject);
        }
        else
        {
            Camera uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);

            Vector3 position = _TransformPositionCamera (target.transform.position, sceneCamera, uiCamera);

            Hashtable ht = new Hashtable();

            ht.Add ( Strings.StringTable.StringAt42(), position.x);
            // The y goal sits 2 units above the mapped point.
            ht.Add ( Strings.StringTable.StringAt43(), position.y + 2);
            ht.Add ( Strings.StringTable.wN(), delay);
            ht.Add ( Strings.StringTable.wi(), 1f);
            ht.Add ( Strings.StringTable.wW(), iTween.ato.easeInExpo);
            ht.Add ( Strings.StringTable.wk(), gameObject);
            ht.Add ( Strings.StringTable.wL(), Strings.StringTable.aAD());

            iTween.MoveTo (gameObject, ht);
        }
    }

    void OnDrawGizmos ()
    {
    }

    void _OnComplete ()
    {
        Destroy ( gameObject );
    }

    /// <summary>
    /// Maps through screen space: world point to screen with fromCamera, then back to world with
    /// toCamera. Returns Vector3.zero if either camera is null.
    /// </summary>
    Vector3 _TransformPositionCamera (Vector3 oldPosition, 
                                     Camera fromCamera,
                                     Camera toCamera)
    {
        if (fromCamera != null && toCamera != null)
        {
            Vector3 screenPoint = fromCamera.WorldToScreenPoint(oldPosition);
            
            return toCamera.ScreenToWorldPoint(screenPoint);
        }
        else
        {
            return Vector3.zero;
        }
    }
}
