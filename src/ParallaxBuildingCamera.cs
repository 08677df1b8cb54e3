/*
 * Places the camera vertically from the stored tower height rather than from move events, using
 * the parallax base's distance scaling.
 */
using UnityEngine;

public class ParallaxBuildingCamera : ParallaxCamera {
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SetDistance(int h) {
		distance = h;
		RefreshY();
	}

	public void RefreshY() {
		float height = Singleton<VarManager>.Instance.GetVar<float>(GC.towerHeight);
		if (height < Singleton<SettingsManager>.Instance.minTowerHeight)
			height = Singleton<SettingsManager>.Instance.minTowerHeight;
		Vector3 v = new Vector3();
		v.y = height + 5.0f;
		Vector3 v2 = gameObject.transform.localPosition;
		// Height 25, distance 2: (30 - 13) / 2 + 13 = 21.5.
		v2.y = (v.y - _defaultY)/ distance + _defaultY;
		gameObject.transform.localPosition = v2;
	}
}
