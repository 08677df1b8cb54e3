// Stand-in for Unity 4's UnityEngine.Object (no engine here): identity, destroyed-equals-null, Destroy, Instantiate
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		static int _nextId;
		internal int _id;
		internal bool _destroyed;
		internal string _name = "";

		public Object()
		{
			_id = ++_nextId;
		}

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName()
		{
			return _name;
		}

		internal virtual void SetName(string value)
		{
			_name = value;
		}

		public int GetInstanceID()
		{
			return _id;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override int GetHashCode()
		{
			return _id;
		}

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object))
				return false;
			return Compare(this, (Object)other);
		}

		static bool Compare(Object a, Object b)
		{
			bool aNull = (object)a == null;
			bool bNull = (object)b == null;
			if (aNull && bNull)
				return true;
			if (bNull)
				return a._destroyed;
			if (aNull)
				return b._destroyed;
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object x, Object y)
		{
			return Compare(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !Compare(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return !Compare(exists, null);
		}

		public static void Destroy(Object obj)
		{
			StandIn.QueueDestroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			StandIn.QueueDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			StandIn.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if ((object)go != null)
				go.transform.root.gameObject._dontDestroy = true;
		}

		public static Object Instantiate(Object original)
		{
			return Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, position, rotation);
		}

		public static Object FindObjectOfType(Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in StandIn._scene.ToArray())
			{
				if (go._destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go._components)
					if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled))
						found.Add(c);
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
		}

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if ((object)source == null)
			{
				// Here an object that is neither a GameObject nor a Component, such as a Material
				// or Mesh, is copied shallowly, so array fields like mesh vertices stay shared
				// with the original, unlike Unity, which gives the copy its own data. A null
				// original throws NullReferenceException here, unlike Unity, which throws
				// ArgumentException.
				Object copy = (Object)original.MemberwiseClone();
				copy._id = ++_nextId;
				copy._destroyed = false;
				copy._name = original._name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree(source, map);
			root._name = source._name + "(Clone)";
			root.transform._localPosition = source.transform.position;
			root.transform._localRotation = source.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform))
					CopyFields(c, (Component)pair.Value, map);
			if (position.HasValue)
			{
				root.transform._localPosition = position.Value;
				root.transform._localRotation = rotation.Value;
			}
			foreach (GameObject go in map.Values.OfType<GameObject>())
				StandIn.Register(go);
			StandIn.RefreshTree(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source._name, false);
			go._activeSelf = source._activeSelf;
			go._layer = source._layer;
			go._tag = source._tag;
			go._placeholder = source._placeholder;
			Transform st = source.transform, t = go.transform;
			t._localPosition = st._localPosition;
			t._localRotation = st._localRotation;
			t._localScale = st._localScale;
			map[source] = go;
			map[st] = t;
			foreach (Component c in source._components)
			{
				if (c is Transform || c._destroyed)
					continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy._gameObject = go;
				go._components.Add(copy);
				if (c is Behaviour b)
					((Behaviour)copy)._enabled = b._enabled;
				map[c] = copy;
			}
			foreach (Transform child in st._children)
			{
				if (child._destroyed)
					continue;
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform._parent = t;
				t._children.Add(cc.transform);
			}
			return go;
		}

		static readonly Type[] _baseTypes = { typeof(MonoBehaviour), typeof(Behaviour), typeof(Component), typeof(Object), typeof(object) };

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); Array.IndexOf(_baseTypes, t) < 0; t = t.BaseType)
			{
				bool engine = StandIn.IsStandInType(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engine && (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))))
						continue;
					if (CopyValue(f.GetValue(from), engine, map, 0, out object value))
						f.SetValue(to, value);
				}
			}
		}

		static bool CopyValue(object value, bool engine, Dictionary<Object, Object> map, int depth, out object result)
		{
			result = value;
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
				return true;
			if (value is Object o)
			{
				if (map.TryGetValue(o, out Object mapped))
					result = mapped;
				return true;
			}
			Type type = value.GetType();
			if (type.IsValueType)
				return true;
			if (type.IsArray)
			{
				var src = (Array)value;
				Array arr = Array.CreateInstance(type.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++)
					if (CopyValue(src.GetValue(i), engine, map, depth + 1, out object e))
						arr.SetValue(e, i);
				result = arr;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					CopyValue(item, engine, map, depth + 1, out object e);
					list.Add(e);
				}
				result = list;
				return true;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type) && depth < 7)
			{
				object copy = RuntimeHelpers.GetUninitializedObject(type);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (CopyValue(f.GetValue(value), engine, map, depth + 1, out object e))
							f.SetValue(copy, e);
				result = copy;
				return true;
			}
			return engine;
		}
	}
}
