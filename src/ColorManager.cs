using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persists across scenes; levels are indexed in the order they were added.
/// </summary>
public class ColorManager : Singleton<ColorManager> {
	private List<ColorLevel> _colorLevels = new List<ColorLevel>();

	void Awake() {
		DontDestroyOnLoad (transform.gameObject);
	}

	/// <summary>
	/// Adds the color level to the manager
	/// </summary>
	/// <param name="colorLevel">Color level.</param>
	public void AddColorLevel(ColorLevel colorLevel) {
		_colorLevels.Add (colorLevel);
	}
		
	/// <summary>
	/// Gets the color for a specific level and name
	/// </summary>
	/// <returns>The color for level.</returns>
	/// <param name="level">Level.</param>
	/// <param name="colorName">Color name.</param>
	public Color GetColorForLevel(int level, string colorName) {
		// Levels above the last one clamp to the last, so colours stop changing once levels run
		// out. With no levels this indexes -1 and throws.
		if (level >= _colorLevels.Count) {
			level = _colorLevels.Count - 1;
		} else if (level < 0) {
			level = 0;
		}

		return _colorLevels [level].GetColor (colorName);
	}

	/// <summary>
	/// Determines whether this instance has color for level the specified level and colorName
	/// </summary>
	/// <returns><c>true</c> if this instance has color for level the specified level colorName; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	/// <param name="colorName">Color name.</param>
	public bool HasColorForLevel(int level, string colorName) {
		if (level >= _colorLevels.Count) {
			level = _colorLevels.Count - 1;
		} else if (level < 0) {
			level = 0;
		}

		// Uses the same clamping as GetColorForLevel, so it answers for the nearest existing
		// level.
		return _colorLevels [level].HasColor (colorName);
	}
}
