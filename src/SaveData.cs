using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace GameData
{
	/// <summary>
	/// The saved variables by name, read from and written to one JSON file.
	/// </summary>
	public class SaveData
	{
		public Dictionary<string, object> values = new Dictionary<string, object>();

		public bool Read(string path)
		{
			if (!File.Exists(path))
			{
				return false;
			}
			Dictionary<string, object> read;
			try
			{
				read = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path));
			}
			catch (JsonException)
			{
				return false;
			}
			if (read == null)
			{
				return false;
			}
			values = new Dictionary<string, object>();
			foreach (KeyValuePair<string, object> pair in read)
			{
				values[pair.Key] = _Plain(pair.Value);
			}
			return true;
		}

		public void Write(string path)
		{
			File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
		}

		// JSON numbers come back as long and double; the game's variables are int and float.
		private static object _Plain(object value)
		{
			if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
			{
				return (int)(long)value;
			}
			if (value is double)
			{
				return (float)(double)value;
			}
			return value;
		}
	}
}
