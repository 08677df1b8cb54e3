// Stand-in for Unity 4's Resources (no engine here): real text files under StandIn.ResourcesRoot, else blank placeholders
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] _textExtensions = { ".txt", ".xml", ".json", ".bytes", ".html", ".csv", ".yaml" };

		public static Object Load(string path)
		{
			return LoadText(path, false);
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			if (StandIn._assets.TryGetValue(key, out Object cached) && !cached._destroyed)
				return cached;
			Object asset = Make(path, systemTypeInstance);
			if ((object)asset != null)
				StandIn._assets[key] = asset;
			return asset;
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		/// <summary>
		/// A path with no asset still gives a blank placeholder of an engine type here, unlike
		/// Unity, which returns null when nothing is found.
		/// </summary>
		static Object Make(string path, Type type)
		{
			string name = Path.GetFileName(path);
			if (type == typeof(TextAsset))
				return LoadText(path, true);
			if (!StandIn.IsStandInType(type) || type.IsAbstract)
				return null;
			if (type == typeof(GameObject))
				return GameObject.Placeholder(name, null, true);
			if (typeof(Component).IsAssignableFrom(type))
				return GameObject.Placeholder(name, null, true).GetComponent(type);
			var asset = (Object)Activator.CreateInstance(type, true);
			asset._name = name;
			return asset;
		}

		static TextAsset LoadText(string path, bool placeholder)
		{
			string root = StandIn.ResourcesRoot;
			foreach (string ext in _textExtensions)
			{
				string file = Path.Combine(root, path + ext);
				if (File.Exists(file))
					return new TextAsset(File.ReadAllBytes(file)) { _name = Path.GetFileName(path) };
			}
			return placeholder ? new TextAsset(new byte[0]) { _name = Path.GetFileName(path) } : null;
		}
	}
}
