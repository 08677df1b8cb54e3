/*
 * Holds one level's colours by name. AddColor overwrites an existing name, and GetColor throws for
 * an unknown one, so check HasColor first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The named colours of one level.
/// </summary>
public class ColorLevel
{
	private string _name;
	private Dictionary<string, Color> _colors = new Dictionary<string, Color>();

	public ColorLevel(string name)
	{
		_name = name;
	}

	public void AddColor(string colorName, Color color)
	{
		_colors[colorName] = color;
	}

	public Color GetColor(string colorName)
	{
		return _colors[colorName];
	}

	public bool HasColor(string colorName)
	{
		return _colors.ContainsKey(colorName);
	}
}
