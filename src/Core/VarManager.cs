using System;
using System.Collections.Generic;
using System.Globalization;
using G;
using g;

/// <summary>
/// The game's named variables. Each change of a variable's value is sent through EventManager as
/// an event named after the variable, with its ValueBox as the data.
/// </summary>
public class VarManager : Singleton<VarManager>
{
	public static class Key
	{
		public const string VM_Vitality = "VM_Vitality";
		public const string VM_LastTime = "VM_LastTime";
	}

	private Dictionary<string, VariableEvent> _vars = new Dictionary<string, VariableEvent>();

	/// <summary>
	/// A name that is already registered keeps its box and value.
	/// </summary>
	public void RegisterVar<T>(ValueBox<T> box)
	{
		if (!_vars.ContainsKey(box.varName))
		{
			_vars[box.varName] = box;
		}
	}

	public bool HasVar(string name)
	{
		return _vars.ContainsKey(name);
	}

	/// <summary>
	/// The value read as T (an int variable read as float, any variable read as string...); an
	/// unknown name reads as default(T).
	/// </summary>
	public T GetVar<T>(string name)
	{
		VariableEvent box;
		if (!_vars.TryGetValue(name, out box))
		{
			// An unknown string var reads as empty: WardrobeManager looks its selections up before
			// anything sets them.
			return typeof(T) == typeof(string) ? (T)(object)string.Empty : default(T);
		}
		return (T)_Convert(box.boxedValue, typeof(T));
	}

	public string GetVarString(string name)
	{
		return GetVar<string>(name);
	}

	public float GetVarFloat(string name)
	{
		return GetVar<float>(name);
	}

	/// <summary>
	/// The value is stored as the variable's own type. An unknown name is registered with this
	/// value.
	/// </summary>
	public void SetVar<T>(string name, T value)
	{
		VariableEvent box;
		if (_vars.TryGetValue(name, out box))
		{
			_Set(box, value);
			return;
		}
		box = new ValueBox<T>(name, value);
		_vars[name] = box;
		_Changed(box);
	}

	public void SetVarGeneric(string name, object value)
	{
		VariableEvent box;
		if (_vars.TryGetValue(name, out box))
		{
			_Set(box, value);
			return;
		}
		box = (VariableEvent)Activator.CreateInstance(typeof(ValueBox<>).MakeGenericType(value.GetType()), name, value);
		_vars[name] = box;
		_Changed(box);
	}

	public void AddToVar<T>(string name, T amount)
	{
		VariableEvent box;
		if (!_vars.TryGetValue(name, out box))
		{
			SetVar<T>(name, amount);
			return;
		}
		double sum = Convert.ToDouble(box.boxedValue, CultureInfo.InvariantCulture) + Convert.ToDouble(amount, CultureInfo.InvariantCulture);
		_Set(box, sum);
	}

	private void _Set(VariableEvent box, object value)
	{
		object newValue = _Convert(value, box.type);
		if (object.Equals(box.boxedValue, newValue))
		{
			return;
		}
		box.boxedValue = newValue;
		_Changed(box);
	}

	private void _Changed(VariableEvent box)
	{
		Singleton<EventManager>.Instance.DispatchEvent(new EventData(box.varName, box));
	}

	private static object _Convert(object value, Type type)
	{
		if (value == null)
		{
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}
		if (type.IsInstanceOfType(value))
		{
			return value;
		}
		if (type == typeof(string))
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		if (type == typeof(int) && (value is float || value is double))
		{
			return (int)Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
