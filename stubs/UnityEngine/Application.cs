// Stand-in for Unity 4's Application, Screen, PlayerPrefs and LayerMask (no engine here)
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string _persistentDataPath;

		public static bool genuine
		{
			get { return false; }
		}

		public static bool genuineCheckAvailable
		{
			get { return true; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static List<string> OpenedUrls = new List<string>();
		public static List<string> Screenshots = new List<string>();

		/// <summary>
		/// Unity's path is read-only and set by the platform; here it is a folder under the system
		/// temp path, made on first read, and a setter lets a test point it elsewhere.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				if (_persistentDataPath == null)
				{
					_persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-standin-data");
					Directory.CreateDirectory(_persistentDataPath);
				}
				return _persistentDataPath;
			}
			set { _persistentDataPath = value; }
		}

		/// <summary>
		/// Unity opens the URL; here it is only recorded in OpenedUrls and printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			OpenedUrls.Add(url);
			StandIn.Print("open url: " + url);
		}

		/// <summary>
		/// Only the file name is recorded and printed here; unlike Unity, no image file is written.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			Screenshots.Add(filename);
			StandIn.Print("screenshot: " + filename);
		}

		public static void Quit()
		{
			StandIn.Print("quit");
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 640;
		public static int height { get; set; } = 960;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { _values[key] = value; }
		public static void SetFloat(string key, float value) { _values[key] = value; }
		public static void SetString(string key, string value) { _values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return _values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return _values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return _values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return _values.ContainsKey(key); }
		public static void DeleteKey(string key) { _values.Remove(key); }
		public static void DeleteAll() { _values.Clear(); }
		/// <summary>
		/// Values here live only in memory for the run, and Save writes nothing, while Unity keeps
		/// them on disk.
		/// </summary>
		public static void Save() { }
	}

	public struct LayerMask
	{
		static List<string> _names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		int _mask;

		public int value
		{
			get { return _mask; }
			set { _mask = value; }
		}

		/// <summary>
		/// An unknown name gives -1 in Unity; here it is added as a new layer while there are fewer
		/// than 32, and its new index is returned.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			int i = _names.IndexOf(layerName);
			if (i < 0 && _names.Count < 32)
			{
				_names.Add(layerName);
				i = _names.Count - 1;
			}
			return i;
		}

		public static string LayerToName(int layer)
		{
			return layer >= 0 && layer < _names.Count ? _names[layer] : "";
		}

		public static implicit operator int(LayerMask mask) { return mask._mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { _mask = intVal }; }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown = 40, Hungarian = 18
	}
}
