// Stand-in for NGUI's EventDelegate (plain: a callback, or a target and method name found by reflection, run when the widget fires)
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[SerializeField] MonoBehaviour _target;
	[SerializeField] string _methodName;
	Callback _callback;

	public EventDelegate(Callback call)
	{
		_callback = call;
		_target = call.Target as MonoBehaviour;
		_methodName = call.Method.Name;
	}

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		_target = target;
		_methodName = methodName;
	}

	public string methodName
	{
		get { return _methodName; }
	}

	public bool Execute()
	{
		if (_callback != null && ((object)_target == null || ReferenceEquals(_callback.Target, _target)))
		{
			_callback();
			return true;
		}
		if (_target == null || string.IsNullOrEmpty(_methodName))
			return false;
		for (Type type = _target.GetType(); type != null; type = type.BaseType)
		{
			// Only a method with no parameters is found in this stub; NGUI's EventDelegate can
			// also pass stored parameters to the method it calls.
			MethodInfo method = type.GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (method != null)
			{
				method.Invoke(_target, BindingFlags.DoNotWrapExceptions, null, null, null);
				return true;
			}
		}
		Debug.LogError("Could not find method '" + _methodName + "' on " + _target.GetType());
		return false;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
				if (i >= list.Count)
					break;
				if (list[i] != del)
					continue;
			}
			++i;
		}
	}
}
