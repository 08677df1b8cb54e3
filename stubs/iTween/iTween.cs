// Stand-in for iTween (plain: a tween component per call runs on the frame loop by iTween's documented hashtable keys and calls its callbacks by name through SendMessage)
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Has no punch value, unlike iTween's EaseType.
	/// </summary>
	public enum EaseType
	{
		easeInQuad,
		easeOutQuad,
		easeInOutQuad,
		easeInCubic,
		easeOutCubic,
		easeInOutCubic,
		easeInQuart,
		easeOutQuart,
		easeInOutQuart,
		easeInQuint,
		easeOutQuint,
		easeInOutQuint,
		easeInSine,
		easeOutSine,
		easeInOutSine,
		easeInExpo,
		easeOutExpo,
		easeInOutExpo,
		easeInCirc,
		easeOutCirc,
		easeInOutCirc,
		linear,
		spring,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce,
		easeInBack,
		easeOutBack,
		easeInOutBack,
		easeInElastic,
		easeOutElastic,
		easeInOutElastic,
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong,
	}

	public static class ato
	{
		public const string linear = "linear";
		public const string easeInExpo = "easeInExpo";
		public const string easeOutExpo = "easeOutExpo";
	}

	public static class TweenType
	{
		public const string easeInCirc = "easeInCirc";
		public const string easeInExpo = "easeInExpo";
		public const string easeOutExpo = "easeOutExpo";
		public const string enablecollider = "enablecollider";
	}

	public static class Fx
	{
		public const string PATH = "PATH";
		public const string ISLOCAL = "ISLOCAL";
		public const string ONUPDATE = "ONUPDATE";
	}

	delegate float EasingFunction(float start, float end, float value);

	static List<Hashtable> _tweens = new List<Hashtable>();

	Hashtable _args;
	string _type;
	string _method;
	float _time;
	float _delay;
	float _delayLeft;
	float _runningTime;
	float _percentage;
	float _lastRealTime;
	bool _isLocal;
	bool _useRealTime;
	bool _reverse;
	bool _loop;
	bool _waiting;
	bool _isRunning;
	bool _disposed;
	LoopType _loopType;
	EasingFunction _ease;
	Vector3[] _vector3s;
	float[] _floats;
	Color[] _colors;
	Vector3[] _path;

	// The game calls iTween.Hash(...) and also reads iTween.Hash.time etc. as key names (this copy of
	// iTween was modified); a delegate field with the key names as extension properties serves both.
	public delegate Hashtable HashMaker(params object[] args);
	public static readonly HashMaker Hash = MakeHash;

	static Hashtable MakeHash(params object[] args)
	{
		Hashtable hashTable = new Hashtable(args.Length / 2);
		if (args.Length % 2 != 0)
		{
			Debug.LogError("Tween Error: Hash requires an even number of arguments!");
			return null;
		}
		for (int i = 0; i < args.Length - 1; i += 2)
			hashTable.Add(args[i], args[i + 1]);
		return hashTable;
	}

	/// <summary>
	/// Empty in this stub; iTween's Init runs a zero-length move on the target in advance, so that
	/// its first real tween does not stall.
	/// </summary>
	public static void Init(GameObject target)
	{
	}

	/// <summary>
	/// Empty in this stub; iTween's DrawPath draws a curve through the points with Gizmos when it
	/// is called from OnDrawGizmos.
	/// </summary>
	public static void DrawPath(Vector3[] path)
	{
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "move", "to");
	}

	public static void MoveAdd(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "move", "add");
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "scale", "to");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "rotate", "to");
	}

	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "rotate", "by");
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		Launch(target, CleanArgs(args), "shake", "position");
	}

	/// <summary>
	/// Only Vector3, float and Color 'from' values pass here, since CleanArgs has already turned
	/// ints into floats; iTween also interpolates Vector2 and Rect values, which this stub rejects
	/// with an error.
	/// </summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		args = CleanArgs(args);
		if (!args.Contains("onupdate") || !args.Contains("from") || !args.Contains("to"))
		{
			Debug.LogError("iTween Error: ValueTo() requires an 'onupdate' callback function and a 'from' and 'to' property.  The supplied 'onupdate' callback must accept a single argument that is the same type as the supplied 'from' and 'to' properties!");
			return;
		}
		string method;
		object from = args["from"];
		if (from is Vector3)
			method = "vector3";
		else if (from is float)
			method = "float";
		else if (from is Color)
			method = "color";
		else
		{
			Debug.LogError("iTween Error: ValueTo() only works with interpolating Vector3s, floats, ints and Colors!");
			return;
		}
		if (!args.Contains("easetype"))
			args.Add("easetype", EaseType.linear);
		Launch(target, args, "value", method);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween item in target.GetComponents<iTween>())
			item.Dispose();
	}

	public static void Stop(GameObject target, string type)
	{
		foreach (iTween item in target.GetComponents<iTween>())
		{
			string targetType = item._type + item._method;
			if (targetType.StartsWith(type, System.StringComparison.OrdinalIgnoreCase))
				item.Dispose();
		}
	}

	static void Launch(GameObject target, Hashtable args, string type, string method)
	{
		args["type"] = type;
		args["method"] = method;
		if (!args.Contains("target"))
			args["target"] = target;
		_tweens.Insert(0, args);
		target.AddComponent<iTween>();
	}

	static Hashtable CleanArgs(Hashtable args)
	{
		Hashtable argsCopy = new Hashtable(args.Count);
		Hashtable argsCaseUnified = new Hashtable(args.Count);
		foreach (DictionaryEntry item in args)
			argsCopy.Add(item.Key, item.Value);
		foreach (DictionaryEntry item in argsCopy)
		{
			if (item.Value is int i)
				args[item.Key] = (float)i;
			if (item.Value is double d)
				args[item.Key] = (float)d;
		}
		foreach (DictionaryEntry item in args)
			argsCaseUnified.Add(item.Key.ToString().ToLower(), item.Value);
		return argsCaseUnified;
	}

	void Awake()
	{
		foreach (Hashtable args in _tweens)
		{
			if ((GameObject)args["target"] == gameObject)
			{
				_tweens.Remove(args);
				RetrieveArgs(args);
				return;
			}
		}
	}

	/// <summary>
	/// Reads only time, delay, looptype, easetype, islocal and ignoretimescale here, with speed and
	/// the per-type keys read later; iTween's orienttopath, looktarget, axis, space and name keys
	/// are ignored in this stub.
	/// </summary>
	void RetrieveArgs(Hashtable args)
	{
		_args = args;
		_type = (string)args["type"];
		_method = (string)args["method"];
		_time = args.Contains("time") ? (float)args["time"] : 1f;
		_delay = args.Contains("delay") ? (float)args["delay"] : 0f;
		_loopType = LoopType.none;
		if (args.Contains("looptype"))
		{
			if (args["looptype"] is LoopType lt)
				_loopType = lt;
			else if (!Enum.TryParse(args["looptype"] as string, true, out _loopType))
			{
				Debug.LogWarning("iTween: Unsupported loopType supplied! Default will be used.");
				_loopType = LoopType.none;
			}
		}
		EaseType easeType = EaseType.easeOutExpo;
		if (args.Contains("easetype"))
		{
			if (args["easetype"] is EaseType et)
				easeType = et;
			else if (!Enum.TryParse(args["easetype"] as string, true, out easeType))
			{
				Debug.LogWarning("iTween: Unsupported easeType supplied! Default will be used.");
				easeType = EaseType.easeOutExpo;
			}
		}
		_ease = GetEasingFunction(easeType);
		_isLocal = args.Contains("islocal") && (bool)args["islocal"];
		_useRealTime = args.Contains("ignoretimescale") && (bool)args["ignoretimescale"];
	}

	void Start()
	{
		if (_disposed)
			return;
		_delayLeft = _delay;
		if (_delayLeft > 0f)
			_waiting = true;
		else
			TweenStart();
	}

	void Update()
	{
		if (_disposed)
			return;
		if (_waiting)
		{
			_delayLeft -= Time.deltaTime;
			if (_delayLeft <= 0f)
			{
				_waiting = false;
				TweenStart();
			}
			return;
		}
		if (!_isRunning)
			return;
		if (!_reverse ? _percentage < 1f : _percentage > 0f)
			TweenUpdate();
		else
			TweenComplete();
	}

	void TweenStart()
	{
		CallBack("onstart");
		if (_disposed)
			return;
		if (!_loop)
		{
			ConflictCheck();
			if (_disposed)
				return;
			GenerateTargets();
		}
		_lastRealTime = Time.realtimeSinceStartup;
		_isRunning = true;
	}

	void TweenUpdate()
	{
		Apply();
		CallBack("onupdate");
		UpdatePercentage();
	}

	void TweenComplete()
	{
		_isRunning = false;
		_percentage = _percentage > 0.5f ? 1f : 0f;
		Apply();
		if (_type == "value")
			CallBack("onupdate");
		if (_loopType == LoopType.none)
			Dispose();
		else
			TweenLoop();
		CallBack("oncomplete");
	}

	void TweenLoop()
	{
		_loop = true;
		_runningTime = 0f;
		if (_loopType == LoopType.loop)
		{
			_percentage = 0f;
			Apply();
		}
		else
			_reverse = !_reverse;
		_delayLeft = _delay;
		_waiting = _delayLeft > 0f;
		// With no delay, the next cycle starts here without going through TweenStart, so onstart
		// does not fire again, unlike iTween, which restarts every cycle through TweenStart and
		// calls onstart each time; with a delay, Update reaches TweenStart and onstart does fire.
		if (!_waiting)
		{
			_lastRealTime = Time.realtimeSinceStartup;
			_isRunning = true;
		}
	}

	void UpdatePercentage()
	{
		if (_useRealTime)
		{
			_runningTime += Time.realtimeSinceStartup - _lastRealTime;
			_lastRealTime = Time.realtimeSinceStartup;
		}
		else
			_runningTime += Time.deltaTime;
		_percentage = _reverse ? 1f - _runningTime / _time : _runningTime / _time;
	}

	void Dispose()
	{
		_disposed = true;
		_isRunning = false;
		Destroy(this);
	}

	void ConflictCheck()
	{
		foreach (iTween item in GetComponents<iTween>())
		{
			if (item._type == "value")
				return;
			if (item._isRunning && item._type == _type)
			{
				if (item._method != _method)
					return;
				if (item._args.Count != _args.Count)
				{
					item.Dispose();
					return;
				}
				foreach (DictionaryEntry prop in _args)
				{
					if (!item._args.Contains(prop.Key) || (!Equals(item._args[prop.Key], prop.Value) && (string)prop.Key != "id"))
					{
						item.Dispose();
						return;
					}
				}
				Dispose();
			}
		}
	}

	void CallBack(string callbackType)
	{
		if (!_args.Contains(callbackType))
			return;
		GameObject target = _args.Contains(callbackType + "target") ? (GameObject)_args[callbackType + "target"] : gameObject;
		if (_args[callbackType] is string method)
			target.SendMessage(method, _args[callbackType + "params"], SendMessageOptions.DontRequireReceiver);
		else
		{
			Debug.LogError("iTween Error: Callback method references must be passed as a String!");
			Dispose();
		}
	}

	void GenerateTargets()
	{
		switch (_type)
		{
			case "move":
				if (_method == "to" && _args.Contains("path"))
					GenerateMoveToPathTargets();
				else if (_method == "to")
					GenerateMoveToTargets();
				else
					GenerateMoveByTargets();
				break;
			case "scale":
				GenerateScaleToTargets();
				break;
			case "rotate":
				if (_method == "to")
					GenerateRotateToTargets();
				else
					GenerateRotateByTargets();
				break;
			case "shake":
				GenerateShakePositionTargets();
				break;
			case "value":
				GenerateValueTargets();
				break;
		}
	}

	void Apply()
	{
		switch (_type)
		{
			case "move":
				if (_path != null)
					ApplyMoveToPathTargets();
				else if (_method == "to")
					ApplyVector3(SetPosition);
				else
					ApplyMoveByTargets();
				break;
			case "scale":
				ApplyVector3(v => transform.localScale = v);
				break;
			case "rotate":
				if (_method == "to")
					ApplyVector3(v => SetRotation(Quaternion.Euler(v)));
				else
					ApplyRotateByTargets();
				break;
			case "shake":
				ApplyShakePositionTargets();
				break;
			case "value":
				ApplyValueTargets();
				break;
		}
	}

	Vector3 GetPosition()
	{
		return _isLocal ? transform.localPosition : transform.position;
	}

	void SetPosition(Vector3 v)
	{
		if (_isLocal)
			transform.localPosition = v;
		else
			transform.position = v;
	}

	void SetRotation(Quaternion q)
	{
		if (_isLocal)
			transform.localRotation = q;
		else
			transform.rotation = q;
	}

	Vector3 GetEulerAngles()
	{
		return _isLocal ? transform.localEulerAngles : transform.rotation.eulerAngles;
	}

	void ReadXYZ(ref Vector3 v, float scale)
	{
		if (_args.Contains("x"))
			v.x = (float)_args["x"] * scale;
		if (_args.Contains("y"))
			v.y = (float)_args["y"] * scale;
		if (_args.Contains("z"))
			v.z = (float)_args["z"] * scale;
	}

	void ApplySpeed(float distance)
	{
		if (_args.Contains("speed"))
			_time = distance / (float)_args["speed"];
	}

	void GenerateMoveToTargets()
	{
		_vector3s = new Vector3[3];
		_vector3s[0] = _vector3s[1] = GetPosition();
		if (_args.Contains("position"))
		{
			if (_args["position"] is Transform t)
				_vector3s[1] = t.position;
			else if (_args["position"] is Vector3 p)
				_vector3s[1] = p;
		}
		else
			ReadXYZ(ref _vector3s[1], 1f);
		ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
	}

	void GenerateMoveToPathTargets()
	{
		Vector3[] supplied;
		if (_args["path"] is Vector3[] points)
			supplied = (Vector3[])points.Clone();
		else
		{
			Transform[] transforms = (Transform[])_args["path"];
			supplied = new Vector3[transforms.Length];
			for (int i = 0; i < transforms.Length; i++)
				supplied[i] = transforms[i].position;
		}
		Vector3 start = GetPosition();
		bool plotStart = !Same(start, supplied[0]) && (!_args.Contains("movetopath") || (bool)_args["movetopath"]);
		int offset = plotStart ? 3 : 2;
		_vector3s = new Vector3[supplied.Length + offset];
		if (plotStart)
		{
			_vector3s[1] = start;
			offset = 2;
		}
		else
			offset = 1;
		Array.Copy(supplied, 0, _vector3s, offset, supplied.Length);
		int n = _vector3s.Length;
		_vector3s[0] = Add(_vector3s[1], Sub(_vector3s[1], _vector3s[2]));
		_vector3s[n - 1] = Add(_vector3s[n - 2], Sub(_vector3s[n - 2], _vector3s[n - 3]));
		_path = _vector3s;
		// With 'speed', the time comes from the straight-line lengths between the path points,
		// whereas iTween measures the spline itself, so a curved path gets a shorter time here.
		float length = 0f;
		for (int i = 1; i < n - 2; i++)
			length += Distance(_vector3s[i], _vector3s[i + 1]);
		ApplySpeed(length);
	}

	/// <summary>
	/// Moves along world axes from transform.position and ignores 'space' and 'islocal'; iTween's
	/// MoveAdd translates in the 'space' argument, which by default is the object's own axes.
	/// </summary>
	void GenerateMoveByTargets()
	{
		_vector3s = new Vector3[4];
		_vector3s[0] = _vector3s[1] = _vector3s[3] = transform.position;
		if (_args.Contains("amount"))
			_vector3s[1] = Add(_vector3s[0], (Vector3)_args["amount"]);
		else
		{
			Vector3 amount = Vector3.zero;
			ReadXYZ(ref amount, 1f);
			_vector3s[1] = Add(_vector3s[0], amount);
		}
		ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
	}

	void GenerateScaleToTargets()
	{
		_vector3s = new Vector3[3];
		_vector3s[0] = _vector3s[1] = transform.localScale;
		if (_args.Contains("scale"))
		{
			if (_args["scale"] is Transform t)
				_vector3s[1] = t.localScale;
			else
				_vector3s[1] = (Vector3)_args["scale"];
		}
		else
			ReadXYZ(ref _vector3s[1], 1f);
		ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
	}

	void GenerateRotateToTargets()
	{
		_vector3s = new Vector3[3];
		_vector3s[0] = _vector3s[1] = GetEulerAngles();
		if (_args.Contains("rotation"))
		{
			if (_args["rotation"] is Transform t)
				_vector3s[1] = t.rotation.eulerAngles;
			else
				_vector3s[1] = (Vector3)_args["rotation"];
		}
		else
			ReadXYZ(ref _vector3s[1], 1f);
		Vector3 from = _vector3s[0], to = _vector3s[1];
		_vector3s[1] = new Vector3(Clerp(from.x, to.x, 1f), Clerp(from.y, to.y, 1f), Clerp(from.z, to.z, 1f));
		ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
	}

	void GenerateRotateByTargets()
	{
		_vector3s = new Vector3[4];
		_vector3s[0] = _vector3s[1] = _vector3s[3] = GetEulerAngles();
		Vector3 amount = Vector3.zero;
		if (_args.Contains("amount"))
		{
			Vector3 a = (Vector3)_args["amount"];
			amount = new Vector3(a.x * 360f, a.y * 360f, a.z * 360f);
		}
		else
			ReadXYZ(ref amount, 360f);
		_vector3s[1] = Add(_vector3s[0], amount);
		ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
	}

	void GenerateShakePositionTargets()
	{
		_vector3s = new Vector3[3];
		_vector3s[0] = GetPosition();
		if (_args.Contains("amount"))
			_vector3s[1] = (Vector3)_args["amount"];
		else
			ReadXYZ(ref _vector3s[1], 1f);
	}

	void GenerateValueTargets()
	{
		switch (_method)
		{
			case "float":
				_floats = new float[3];
				_floats[0] = (float)_args["from"];
				_floats[1] = (float)_args["to"];
				ApplySpeed(Math.Abs(_floats[0] - _floats[1]));
				break;
			case "vector3":
				_vector3s = new Vector3[3];
				_vector3s[0] = (Vector3)_args["from"];
				_vector3s[1] = (Vector3)_args["to"];
				ApplySpeed(Distance(_vector3s[0], _vector3s[1]));
				break;
			case "color":
				_colors = new Color[3];
				_colors[0] = (Color)_args["from"];
				_colors[1] = (Color)_args["to"];
				break;
		}
	}

	void ApplyVector3(Action<Vector3> set)
	{
		_vector3s[2] = EaseVector(_vector3s[0], _vector3s[1], _percentage);
		set(_vector3s[2]);
	}

	void ApplyMoveToPathTargets()
	{
		float t = _ease(0f, 1f, _percentage);
		SetPosition(Interp(_path, Math.Clamp(t, 0f, 1f)));
	}

	void ApplyMoveByTargets()
	{
		_vector3s[2] = EaseVector(_vector3s[0], _vector3s[1], _percentage);
		transform.position = Add(transform.position, Sub(_vector3s[2], _vector3s[3]));
		_vector3s[3] = _vector3s[2];
	}

	void ApplyRotateByTargets()
	{
		_vector3s[2] = EaseVector(_vector3s[0], _vector3s[1], _percentage);
		transform.Rotate(Sub(_vector3s[2], _vector3s[3]));
		_vector3s[3] = _vector3s[2];
	}

	/// <summary>
	/// Has no first-frame impact: at percentage 0, iTween also moves the object by the full amount
	/// before it adds the random offsets.
	/// </summary>
	void ApplyShakePositionTargets()
	{
		SetPosition(_vector3s[0]);
		float d = 1f - _percentage;
		Vector3 a = _vector3s[1];
		_vector3s[2] = new Vector3(UnityEngine.Random.Range(-a.x * d, a.x * d), UnityEngine.Random.Range(-a.y * d, a.y * d), UnityEngine.Random.Range(-a.z * d, a.z * d));
		SetPosition(Add(GetPosition(), _vector3s[2]));
	}

	void ApplyValueTargets()
	{
		switch (_method)
		{
			case "float":
				_floats[2] = _ease(_floats[0], _floats[1], _percentage);
				_args["onupdateparams"] = _floats[2];
				break;
			case "vector3":
				_vector3s[2] = EaseVector(_vector3s[0], _vector3s[1], _percentage);
				_args["onupdateparams"] = _vector3s[2];
				break;
			case "color":
				Color a = _colors[0], b = _colors[1];
				_colors[2] = new Color(_ease(a.r, b.r, _percentage), _ease(a.g, b.g, _percentage), _ease(a.b, b.b, _percentage), _ease(a.a, b.a, _percentage));
				_args["onupdateparams"] = _colors[2];
				break;
		}
	}

	Vector3 EaseVector(Vector3 a, Vector3 b, float t)
	{
		return new Vector3(_ease(a.x, b.x, t), _ease(a.y, b.y, t), _ease(a.z, b.z, t));
	}

	static Vector3 Interp(Vector3[] pts, float t)
	{
		int numSections = pts.Length - 3;
		int currPt = Math.Min((int)Math.Floor(t * numSections), numSections - 1);
		float u = t * numSections - currPt;
		Vector3 a = pts[currPt], b = pts[currPt + 1], c = pts[currPt + 2], d = pts[currPt + 3];
		return new Vector3(Spline(a.x, b.x, c.x, d.x, u), Spline(a.y, b.y, c.y, d.y, u), Spline(a.z, b.z, c.z, d.z, u));
	}

	static float Spline(float a, float b, float c, float d, float u)
	{
		return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
	}

	static Vector3 Add(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	static Vector3 Sub(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	static bool Same(Vector3 a, Vector3 b)
	{
		return a.x == b.x && a.y == b.y && a.z == b.z;
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		float x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
		return MathF.Sqrt(x * x + y * y + z * z);
	}

	static float Clerp(float start, float end, float value)
	{
		float half = 180f;
		if (end - start < -half)
			return start + (360f - start + end) * value;
		if (end - start > half)
			return start - (360f - end + start) * value;
		return start + (end - start) * value;
	}

	static EasingFunction GetEasingFunction(EaseType easeType)
	{
		switch (easeType)
		{
			case EaseType.easeInQuad: return easeInQuad;
			case EaseType.easeOutQuad: return easeOutQuad;
			case EaseType.easeInOutQuad: return easeInOutQuad;
			case EaseType.easeInCubic: return easeInCubic;
			case EaseType.easeOutCubic: return easeOutCubic;
			case EaseType.easeInOutCubic: return easeInOutCubic;
			case EaseType.easeInQuart: return easeInQuart;
			case EaseType.easeOutQuart: return easeOutQuart;
			case EaseType.easeInOutQuart: return easeInOutQuart;
			case EaseType.easeInQuint: return easeInQuint;
			case EaseType.easeOutQuint: return easeOutQuint;
			case EaseType.easeInOutQuint: return easeInOutQuint;
			case EaseType.easeInSine: return easeInSine;
			case EaseType.easeOutSine: return easeOutSine;
			case EaseType.easeInOutSine: return easeInOutSine;
			case EaseType.easeInExpo: return easeInExpo;
			case EaseType.easeOutExpo: return easeOutExpo;
			case EaseType.easeInOutExpo: return easeInOutExpo;
			case EaseType.easeInCirc: return easeInCirc;
			case EaseType.easeOutCirc: return easeOutCirc;
			case EaseType.easeInOutCirc: return easeInOutCirc;
			case EaseType.linear: return linear;
			case EaseType.spring: return spring;
			case EaseType.easeInBounce: return easeInBounce;
			case EaseType.easeOutBounce: return easeOutBounce;
			case EaseType.easeInOutBounce: return easeInOutBounce;
			case EaseType.easeInBack: return easeInBack;
			case EaseType.easeOutBack: return easeOutBack;
			case EaseType.easeInOutBack: return easeInOutBack;
			case EaseType.easeInElastic: return easeInElastic;
			case EaseType.easeOutElastic: return easeOutElastic;
			default: return easeInOutElastic;
		}
	}

	static float linear(float start, float end, float value)
	{
		return start + (end - start) * value;
	}

	static float spring(float start, float end, float value)
	{
		value = Math.Clamp(value, 0f, 1f);
		value = (MathF.Sin(value * MathF.PI * (0.2f + 2.5f * value * value * value)) * MathF.Pow(1f - value, 2.2f) + value) * (1f + (1.2f * (1f - value)));
		return start + (end - start) * value;
	}

	static float easeInQuad(float start, float end, float value)
	{
		end -= start;
		return end * value * value + start;
	}

	static float easeOutQuad(float start, float end, float value)
	{
		end -= start;
		return -end * value * (value - 2) + start;
	}

	static float easeInOutQuad(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return end / 2 * value * value + start;
		value--;
		return -end / 2 * (value * (value - 2) - 1) + start;
	}

	static float easeInCubic(float start, float end, float value)
	{
		end -= start;
		return end * value * value * value + start;
	}

	static float easeOutCubic(float start, float end, float value)
	{
		value--;
		end -= start;
		return end * (value * value * value + 1) + start;
	}

	static float easeInOutCubic(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return end / 2 * value * value * value + start;
		value -= 2;
		return end / 2 * (value * value * value + 2) + start;
	}

	static float easeInQuart(float start, float end, float value)
	{
		end -= start;
		return end * value * value * value * value + start;
	}

	static float easeOutQuart(float start, float end, float value)
	{
		value--;
		end -= start;
		return -end * (value * value * value * value - 1) + start;
	}

	static float easeInOutQuart(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return end / 2 * value * value * value * value + start;
		value -= 2;
		return -end / 2 * (value * value * value * value - 2) + start;
	}

	static float easeInQuint(float start, float end, float value)
	{
		end -= start;
		return end * value * value * value * value * value + start;
	}

	static float easeOutQuint(float start, float end, float value)
	{
		value--;
		end -= start;
		return end * (value * value * value * value * value + 1) + start;
	}

	static float easeInOutQuint(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return end / 2 * value * value * value * value * value + start;
		value -= 2;
		return end / 2 * (value * value * value * value * value + 2) + start;
	}

	static float easeInSine(float start, float end, float value)
	{
		end -= start;
		return -end * MathF.Cos(value * (MathF.PI / 2)) + end + start;
	}

	static float easeOutSine(float start, float end, float value)
	{
		end -= start;
		return end * MathF.Sin(value * (MathF.PI / 2)) + start;
	}

	static float easeInOutSine(float start, float end, float value)
	{
		end -= start;
		return -end / 2 * (MathF.Cos(MathF.PI * value) - 1) + start;
	}

	static float easeInExpo(float start, float end, float value)
	{
		end -= start;
		return end * MathF.Pow(2, 10 * (value - 1)) + start;
	}

	static float easeOutExpo(float start, float end, float value)
	{
		end -= start;
		return end * (-MathF.Pow(2, -10 * value) + 1) + start;
	}

	static float easeInOutExpo(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return end / 2 * MathF.Pow(2, 10 * (value - 1)) + start;
		value--;
		return end / 2 * (-MathF.Pow(2, -10 * value) + 2) + start;
	}

	static float easeInCirc(float start, float end, float value)
	{
		end -= start;
		return -end * (MathF.Sqrt(1 - value * value) - 1) + start;
	}

	static float easeOutCirc(float start, float end, float value)
	{
		value--;
		end -= start;
		return end * MathF.Sqrt(1 - value * value) + start;
	}

	static float easeInOutCirc(float start, float end, float value)
	{
		value /= .5f;
		end -= start;
		if (value < 1)
			return -end / 2 * (MathF.Sqrt(1 - value * value) - 1) + start;
		value -= 2;
		return end / 2 * (MathF.Sqrt(1 - value * value) + 1) + start;
	}

	static float easeInBounce(float start, float end, float value)
	{
		end -= start;
		return end - easeOutBounce(0, end, 1f - value) + start;
	}

	static float easeOutBounce(float start, float end, float value)
	{
		end -= start;
		if (value < (1 / 2.75f))
			return end * (7.5625f * value * value) + start;
		if (value < (2 / 2.75f))
		{
			value -= (1.5f / 2.75f);
			return end * (7.5625f * value * value + .75f) + start;
		}
		if (value < (2.5f / 2.75f))
		{
			value -= (2.25f / 2.75f);
			return end * (7.5625f * value * value + .9375f) + start;
		}
		value -= (2.625f / 2.75f);
		return end * (7.5625f * value * value + .984375f) + start;
	}

	static float easeInOutBounce(float start, float end, float value)
	{
		end -= start;
		if (value < 0.5f)
			return easeInBounce(0, end, value * 2) * 0.5f + start;
		return easeOutBounce(0, end, value * 2 - 1f) * 0.5f + end * 0.5f + start;
	}

	static float easeInBack(float start, float end, float value)
	{
		end -= start;
		float s = 1.70158f;
		return end * value * value * ((s + 1) * value - s) + start;
	}

	static float easeOutBack(float start, float end, float value)
	{
		float s = 1.70158f;
		end -= start;
		value = value - 1;
		return end * (value * value * ((s + 1) * value + s) + 1) + start;
	}

	static float easeInOutBack(float start, float end, float value)
	{
		float s = 1.70158f;
		end -= start;
		value /= .5f;
		if (value < 1)
		{
			s *= 1.525f;
			return end / 2 * (value * value * ((s + 1) * value - s)) + start;
		}
		value -= 2;
		s *= 1.525f;
		return end / 2 * (value * value * ((s + 1) * value + s) + 2) + start;
	}

	static float easeInElastic(float start, float end, float value)
	{
		end -= start;
		float p = .3f;
		if (value == 0)
			return start;
		if (value == 1)
			return start + end;
		float a = end, s = p / 4;
		value -= 1;
		return -(a * MathF.Pow(2, 10 * value) * MathF.Sin((value - s) * (2 * MathF.PI) / p)) + start;
	}

	static float easeOutElastic(float start, float end, float value)
	{
		end -= start;
		float p = .3f;
		if (value == 0)
			return start;
		if (value == 1)
			return start + end;
		float a = end, s = p / 4;
		return a * MathF.Pow(2, -10 * value) * MathF.Sin((value - s) * (2 * MathF.PI) / p) + end + start;
	}

	static float easeInOutElastic(float start, float end, float value)
	{
		end -= start;
		float p = .3f;
		if (value == 0)
			return start;
		value /= 0.5f;
		if (value == 2)
			return start + end;
		float a = end, s = p / 4;
		if (value < 1)
		{
			value -= 1;
			return -0.5f * (a * MathF.Pow(2, 10 * value) * MathF.Sin((value - s) * (2 * MathF.PI) / p)) + start;
		}
		value -= 1;
		return a * MathF.Pow(2, -10 * value) * MathF.Sin((value - s) * (2 * MathF.PI) / p) * 0.5f + end + start;
	}
}

public static class iTweenHashKeys
{
	extension(iTween.HashMaker hash)
	{
		public string time => "time";
		public string ignoretimescale => "ignoretimescale";
		public string easetype => "easetype";
		public string y => "y";
		public string position => "position";
		public string scale => "scale";
		public string oncomplete => "oncomplete";
	}
}
