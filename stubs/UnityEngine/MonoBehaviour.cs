// Stand-in for Unity 4's MonoBehaviour, coroutines and Invoke (no engine here)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool _awoken, _enableSent, _started, _startQueued;

		internal void Refresh()
		{
			if (_destroyed)
				return;
			bool live = _gameObject.Live;
			if (live && !_awoken)
			{
				_awoken = true;
				StandIn.Call(this, "Awake");
				if (_destroyed)
					return;
				live = _gameObject.Live;
			}
			bool want = live && _enabled;
			if (want && !_enableSent)
			{
				_enableSent = true;
				if (!_startQueued)
				{
					_startQueued = true;
					StandIn._starts.Add(this);
				}
				StandIn.Call(this, "OnEnable");
			}
			else if (!want && _enableSent)
			{
				_enableSent = false;
				StandIn.Call(this, "OnDisable");
			}
			if (!live)
				StandIn.StopCoroutinesOf(this);
		}

		internal override void EnabledChanged()
		{
			Refresh();
		}

		internal void Teardown()
		{
			if (_destroyed)
				return;
			if (_enableSent)
			{
				_enableSent = false;
				StandIn.Call(this, "OnDisable");
			}
			if (_awoken)
				StandIn.Call(this, "OnDestroy");
			StandIn.StopCoroutinesOf(this);
			StandIn._invokes.RemoveAll(t => t.owner == (object)this);
			StandIn._behaviours.Remove(this);
			_destroyed = true;
		}

		public void Invoke(string methodName, float time)
		{
			StandIn._invokes.Add(new InvokeTimer { owner = this, name = methodName, due = StandIn._time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StandIn._invokes.Add(new InvokeTimer { owner = this, name = methodName, due = StandIn._time + time, repeat = repeatRate });
		}

		public void CancelInvoke()
		{
			StandIn._invokes.RemoveAll(t => t.owner == (object)this);
		}

		public void CancelInvoke(string methodName)
		{
			StandIn._invokes.RemoveAll(t => t.owner == (object)this && t.name == methodName);
		}

		public bool IsInvoking()
		{
			return StandIn._invokes.Any(t => t.owner == (object)this);
		}

		public bool IsInvoking(string methodName)
		{
			return StandIn._invokes.Any(t => t.owner == (object)this && t.name == methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Begin(routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = StandIn.FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? StandIn.FindMethod(GetType(), methodName, 1);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			return Begin(StandIn.Invoke(this, m, args) as IEnumerator, methodName);
		}

		Coroutine Begin(IEnumerator routine, string methodName)
		{
			if (!_gameObject.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine, methodName);
			StandIn._coroutines.Add(c);
			c.Advance();
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.Stop();
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in StandIn._coroutines.ToArray())
				if (c._owner == (object)this && c._root == routine)
					c.Stop();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in StandIn._coroutines.ToArray())
				if (c._owner == (object)this && c._methodName == methodName)
					c.Stop();
		}

		public void StopAllCoroutines()
		{
			StandIn.StopCoroutinesOf(this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float _seconds;

		public WaitForSeconds(float seconds)
		{
			_seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour _owner;
		internal IEnumerator _root;
		internal string _methodName;
		internal bool _done;
		Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		object _wait;
		double _due;
		int _frame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			_owner = owner;
			_root = routine;
			_methodName = methodName;
			if (routine != null)
				_stack.Push(routine);
		}

		internal void Stop()
		{
			_done = true;
			_stack.Clear();
			StandIn._coroutines.Remove(this);
		}

		internal bool Ready()
		{
			if (StandIn._frameCount < _frame)
				return false;
			if (_wait is WaitForSeconds)
				return StandIn._time + 1e-6 >= _due;
			if (_wait is WWW www)
				return www.isDone;
			if (_wait is Coroutine c)
				return c._done;
			return true;
		}

		internal void Advance()
		{
			while (!_done)
			{
				if (_stack.Count == 0)
				{
					Stop();
					return;
				}
				IEnumerator top = _stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (_done)
					return;
				if (!more)
				{
					_stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					_stack.Push(nested);
					continue;
				}
				if (current is Coroutine other && other._done)
					continue;
				// Every yield, WaitForEndOfFrame and WaitForFixedUpdate included, resumes no
				// earlier than the next frame; Unity resumes those two at the end of the current
				// frame and after the next physics step.
				_wait = current;
				_frame = StandIn._frameCount + 1;
				if (current is WaitForSeconds w)
					_due = StandIn._time + w._seconds;
				return;
			}
		}
	}
}
