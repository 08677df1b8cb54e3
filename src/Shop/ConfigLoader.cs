using System.IO;
using UnityEngine;

namespace Shop
{
	/// <summary>
	/// Reads a text config from the resources, by its file name without the extension.
	/// </summary>
	public static class ConfigLoader
	{
		public static string _ReadConfig(string file)
		{
			return Resources.Load<TextAsset>(Path.GetFileNameWithoutExtension(file)).text;
		}
	}
}
