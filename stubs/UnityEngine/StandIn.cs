// Stand-in for Unity 4's player loop and scene (no engine here): the control the player program and tests use
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		public static float FrameTime = 1f / 30f;
		public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static event Action<string> Output;
		// Where a WWW to an outside host goes instead ("ads.example:8094" -> "127.0.0.1:18094"); an unmapped outside host is not contacted.
		public static Dictionary<string, string> Hosts = new Dictionary<string, string>();

		internal static List<GameObject> _scene = new List<GameObject>();
		internal static HashSet<string> _namesMade = new HashSet<string>();
		internal static List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		internal static List<MonoBehaviour> _starts = new List<MonoBehaviour>();
		internal static List<Coroutine> _coroutines = new List<Coroutine>();
		internal static List<InvokeTimer> _invokes = new List<InvokeTimer>();
		internal static List<KeyValuePair<Object, double>> _destroys = new List<KeyValuePair<Object, double>>();
		internal static Dictionary<string, Object> _assets = new Dictionary<string, Object>();
		internal static double _time, _realtime, _fixedTime;
		internal static float _deltaTime = FrameTime;
		internal static int _frameCount;
		internal static bool _inFixed;

		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static Dictionary<(Type, string, int), MethodInfo> _methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static void Print(string line)
		{
			if (Output != null)
				Output(line);
			else
				Console.WriteLine(line);
		}

		public static void Reset()
		{
			foreach (GameObject go in _scene.ToArray())
				go.MarkDestroyed();
			foreach (Object o in _assets.Values)
			{
				GameObject go = o as GameObject ?? (o as Component)?.gameObject;
				if ((object)go != null)
					go.MarkDestroyed();
				o._destroyed = true;
			}
			_scene.Clear();
			_namesMade.Clear();
			_behaviours.Clear();
			_starts.Clear();
			_coroutines.Clear();
			_invokes.Clear();
			_destroys.Clear();
			_assets.Clear();
			_time = _realtime = _fixedTime = 0;
			_frameCount = 0;
			_inFixed = false;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			_deltaTime = FrameTime;
			Input.Clear();
			Physics.Clear();
			AndroidJavaObject.TestAccountInfo = "";
			Application.OpenedUrls.Clear();
			Application.Screenshots.Clear();
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
				StepOne();
		}

		public static void RunFor(float seconds)
		{
			double end = _realtime + seconds - 1e-6;
			while (_realtime < end)
				StepOne();
		}

		public static GameObject FindAny(string nameOrPath)
		{
			return GameObject.FindLive(nameOrPath);
		}

		public static bool Click(string nameOrPath)
		{
			GameObject go = FindAny(nameOrPath);
			// As NGUI's camera, a disabled collider takes no touch.
			if ((object)go == null || (go.collider != null && !go.collider.enabled))
				return false;
			go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return _scene.Where(g => !g._destroyed).ToArray(); }
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in _behaviours.ToArray())
				if (!b._destroyed && b.gameObject.Live)
					SendTo(b, "OnApplicationPause", paused, true);
		}

		static void StepOne()
		{
			_frameCount++;
			// Each step lasts exactly FrameTime (1/30 s by default) times Time.timeScale, whereas
			// Unity measures how long each rendered frame really took.
			_deltaTime = FrameTime * Time.timeScale;
			RunStarts();

			double target = _time + _deltaTime;
			_inFixed = true;
			// Every fixed step that fits into the frame runs here, with no cap like Unity's
			// Time.maximumDeltaTime. With the default 0.02 s step and a 1/30 s frame, this gives
			// one or two steps per frame: the first frame ends at 0.0333 and fits one step, and
			// the second ends at 0.0667 and fits the steps at 0.04 and 0.06.
			while (Time.fixedDeltaTime > 0 && _fixedTime + Time.fixedDeltaTime <= target + 1e-7)
			{
				_fixedTime += Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
			}
			_inFixed = false;

			Each("Update");
			RunInvokes();
			RunCoroutines();
			Each("LateUpdate");
			RunDestroys();

			_time += _deltaTime;
			// Real time moves by the unscaled FrameTime on each step instead of following the wall
			// clock that Unity's realtimeSinceStartup reads, so with timeScale 0 it still advances
			// 1/30 s per frame.
			_realtime += FrameTime;
			Input.EndFrame();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in _behaviours.Where(b => b._started).ToArray())
				if (b._enableSent && !b._destroyed)
					Call(b, message);
		}

		static void RunStarts()
		{
			int guard = 0;
			while (guard++ < 100)
			{
				MonoBehaviour[] ready = _starts.Where(b => b._destroyed || b._enableSent).ToArray();
				if (ready.Length == 0)
					break;
				foreach (MonoBehaviour b in ready)
				{
					_starts.Remove(b);
					if (b._destroyed || b._started)
						continue;
					b._started = true;
					MethodInfo m = FindMethod(b.GetType(), "Start", 0);
					if (m == null)
						continue;
					object r = Invoke(b, m, null);
					if (r is IEnumerator e && !b._destroyed)
						b.StartCoroutine(e);
				}
			}
		}

		static void RunInvokes()
		{
			foreach (InvokeTimer t in _invokes.ToArray())
			{
				if (!_invokes.Contains(t))
					continue;
				if (t.owner._destroyed)
				{
					_invokes.Remove(t);
					continue;
				}
				if (_time + 1e-6 < t.due)
					continue;
				if (t.repeat < 0)
					_invokes.Remove(t);
				else
					t.due += Math.Max(t.repeat, 1e-4);
				MethodInfo m = FindMethod(t.owner.GetType(), t.name, 0);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.name + " couldn't be called.");
				else
					Invoke(t.owner, m, null);
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in _coroutines.ToArray())
			{
				if (c._done)
					continue;
				if (c._owner._destroyed)
				{
					c.Stop();
					continue;
				}
				if (c.Ready())
					c.Advance();
			}
			_coroutines.RemoveAll(c => c._done);
		}

		static void RunDestroys()
		{
			for (int i = 0; i < _destroys.Count; i++)
			{
				KeyValuePair<Object, double> d = _destroys[i];
				if (d.Value > _time + 1e-6)
					continue;
				_destroys.RemoveAt(i--);
				DestroyNow(d.Key);
			}
		}

		internal static void QueueDestroy(Object o, float t)
		{
			if ((object)o == null || o._destroyed)
				return;
			_destroys.Add(new KeyValuePair<Object, double>(o, t > 0 ? _time + t : double.MinValue));
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o._destroyed)
				return;
			if (o is GameObject go)
			{
				go.DestroyHierarchy();
				return;
			}
			if (o is Transform)
				return;
			if (o is Component c)
			{
				if (c is MonoBehaviour mb)
					mb.Teardown();
				c.gameObject._components.Remove(c);
				c._destroyed = true;
				return;
			}
			o._destroyed = true;
		}

		internal static void StopCoroutinesOf(MonoBehaviour b)
		{
			foreach (Coroutine c in _coroutines.ToArray())
				if (c._owner == (object)b)
					c.Stop();
		}

		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (_methods.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				found = t.GetMethods(Flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition);
				if (found != null)
					break;
			}
			_methods[key] = found;
			return found;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return null;
			}
		}

		internal static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 0);
			if (m != null)
				Invoke(b, m, null);
		}

		// SendMessage rules: with a non-null argument prefer the one-parameter method, else the parameterless one.
		internal static bool SendTo(MonoBehaviour b, string name, object value, bool hasArg)
		{
			MethodInfo m1 = FindMethod(b.GetType(), name, 1);
			MethodInfo m0 = FindMethod(b.GetType(), name, 0);
			if (hasArg && value != null && m1 != null && Accepts(m1, value))
			{
				Invoke(b, m1, new object[] { value });
				return true;
			}
			if (m0 != null)
			{
				Invoke(b, m0, null);
				return true;
			}
			if (m1 != null && Accepts(m1, value))
			{
				Invoke(b, m1, new object[] { value });
				return true;
			}
			return false;
		}

		static bool Accepts(MethodInfo m, object value)
		{
			Type p = m.GetParameters()[0].ParameterType;
			return value == null ? true : p.IsInstanceOfType(value);
		}

		internal static void RefreshTree(GameObject root)
		{
			foreach (GameObject go in GameObject.Tree(root).ToArray())
				foreach (MonoBehaviour b in go._components.OfType<MonoBehaviour>().ToArray())
					b.Refresh();
		}

		internal static bool IsStandInType(Type t)
		{
			return t.Assembly == typeof(StandIn).Assembly;
		}

		internal static void Register(GameObject go)
		{
			go._inScene = true;
			_scene.Add(go);
			_namesMade.Add(go._name);
			foreach (Component c in go._components)
				if (c is MonoBehaviour mb && !_behaviours.Contains(mb))
					_behaviours.Add(mb);
		}
	}

	internal class InvokeTimer
	{
		public MonoBehaviour owner;
		public string name;
		public double due;
		public double repeat = -1;
	}
}
