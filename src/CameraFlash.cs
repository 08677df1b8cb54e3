/*
 * Shows a white flash over the view that fades out and then removes itself. Start places and
 * scales the quad, then starts an iTween ValueTo. Its per-frame update callback writes the tweened
 * value as the alpha of every mesh vertex colour, and its completion callback destroys the object.
 * OnDestroy stops any tween still running on the object.
 */
using UnityEngine;
using System.Collections;
using Strings;

public class CameraFlash : MonoBehaviour
{
	private Material _cameraFlashMaterial;

	private void Start ()
	{
		// Pushes the quad to local z = -6 and stretches it to 900 by 1200 units before the fade
		// begins.
		Vector3 oldpos = transform.localPosition;
		oldpos.z = -6;
		transform.localPosition = oldpos;
		transform.localScale = new Vector3 (900, 1200, 0);

		_cameraFlashMaterial = gameObject.renderer.material;
		_cameraFlashMaterial.color = Color.white;
		Hashtable parameter = new Hashtable ();
		parameter.Add (StringTable.Param_LoopCount (), 1);
		parameter.Add (StringTable.Param_From (), 0);
		parameter.Add (StringTable.Param_time (), 0.7f);
		parameter.Add (StringTable.Param_onupdatetarget (), gameObject);
		parameter.Add (StringTable.Param_onupdateparams (), StringTable.Params_updateCallback ());
		parameter.Add (StringTable.Param_onupdate (), StringTable.Params_updateCallback ());
		parameter.Add (StringTable.Param_oncomplete (), StringTable.Params_completeCallback ());

		iTween.ValueTo (gameObject, parameter);
	}

	public void OnDestroy ()
	{
		iTween.Stop (gameObject);
	}

	private void _CameraFlashUpdateCallBack (float opacity)
	{
		Mesh m = GetComponent<MeshFilter> ().mesh;
		Vector2[] uv = m.uv;
		Color[] colors = new Color[uv.Length];
		Color c = Color.white;
		c.a = opacity;
		// Every vertex gets the same white colour with the given alpha, so the whole quad fades
		// evenly; the vertex count is taken from the mesh's UV array.
		for(int i = 0; i < uv.Length; i++) {
			colors[i] = c;
		}
		m.colors = colors;
	}

	private void _CameraFlashCompleteCallBack ()
	{
		Destroy (gameObject); 
	}
}
