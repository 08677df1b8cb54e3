/*
 * Each frame recolors the mesh's vertices with a blend from fromColor to toColor driven by each
 * vertex's u coordinate, then scales alpha by _alphaFactor.
 */
using UnityEngine;

public class SunRayGradient : MonoBehaviour {

	private Color fromColor, toColor;
	float _alphaFactor;

	public void Init(float factor = 1) {
		_alphaFactor = factor;
		_UpdateGradient ();
	}

	void Update() {
		_UpdateGradient ();
	}
		
	public void SetColors(Color fromColor, Color toColor) {
		this.fromColor = fromColor;
		this.toColor = toColor;
	}

	public void SetAlphaFactor(float alphaFactor) {
		_alphaFactor = alphaFactor;
	}

	void _UpdateGradient() {
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		Vector2[] uvs = mesh.uv;
		Color[] colors = new Color[uvs.Length];

		for (int i = 0; i < uvs.Length; ++i) {
			// Weight x = 0.5(1-u) squared + 0.5(1-u): u = 0 gives 1 (toColor), u = 0.5 gives
			// 0.375, u = 1 gives 0 (fromColor).
			float x = 0.5f * (1 - uvs[i].x) * (1 - uvs[i].x) + 0.5f * (1 - uvs[i].x);
			Color color = fromColor * (1 - x) + toColor * x;
			color.a *= _alphaFactor;
			colors[i] = color;
		}

		mesh.colors = colors;
	}
}
