// Stand-in for Unity 4's GameObject (no engine here): components, active flags, find, messages, placeholders
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _inScene, _asset, _placeholder, _dontDestroy;
		internal int _layer;
		internal string _tag = "Untagged";
		Transform _transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
			StandIn.Register(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components)
				AddComponent(t);
		}

		internal GameObject(string name, bool register)
		{
			_name = name;
			_transform = new Transform();
			_transform._gameObject = this;
			_components.Add(_transform);
			if (register)
				StandIn.Register(this);
		}

		internal static GameObject Placeholder(string name, Transform parent, bool asset)
		{
			var go = new GameObject(name, false);
			go._placeholder = true;
			go._asset = asset;
			if ((object)parent != null)
			{
				go._layer = parent.gameObject._layer;
				go.transform._parent = parent;
				parent._children.Add(go.transform);
			}
			if (!asset)
				StandIn.Register(go);
			return go;
		}

		internal override void SetName(string value)
		{
			_name = value;
			if (_inScene)
				StandIn._namesMade.Add(value);
		}

		internal bool Live
		{
			get { return !_destroyed && !_asset && _inScene && activeInHierarchy; }
		}

		public Transform transform
		{
			get { return _transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		public string tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get { return _activeSelf && ((object)_transform._parent == null || _transform._parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value)
				return;
			_activeSelf = value;
			StandIn.RefreshTree(this);
		}

		public bool CompareTag(string tag)
		{
			return _tag == tag;
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (need != null && (object)GetComponent(need) == null)
						AddComponent(need);
			var c = (Component)Activator.CreateInstance(componentType, true);
			c._gameObject = this;
			_components.Add(c);
			if (c is MonoBehaviour mb)
			{
				if (_inScene && !StandIn._behaviours.Contains(mb))
					StandIn._behaviours.Add(mb);
				mb.Refresh();
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in _components)
				if (type.IsInstanceOfType(c))
					return c;
			if (_placeholder && StandIn.IsStandInType(type) && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !_destroyed)
				return AddComponent(type);
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component
		{
			return _components.OfType<T>().ToArray();
		}

		public Component[] GetComponents(Type type)
		{
			return _components.Where(type.IsInstanceOfType).ToArray();
		}

		public Component GetComponentInChildren(Type type)
		{
			Component found = FindInChildren(this, type);
			// Unity returns null when the active hierarchy holds no match; here a placeholder
			// falls back to GetComponent, which can add the component.
			if ((object)found == null && _placeholder)
				found = GetComponent(type);
			return found;
		}

		static Component FindInChildren(GameObject go, Type type)
		{
			if (!go.activeInHierarchy)
				return null;
			foreach (Component c in go._components)
				if (type.IsInstanceOfType(c))
					return c;
			foreach (Transform child in go.transform._children)
			{
				Component c = FindInChildren(child.gameObject, type);
				if ((object)c != null)
					return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			var found = new List<Component>();
			Collect(this, type, includeInactive, found);
			return found.ToArray();
		}

		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			foreach (Component c in go._components)
				if (type.IsInstanceOfType(c))
					found.Add(c);
			foreach (Transform child in go.transform._children)
				Collect(child.gameObject, type, includeInactive, found);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		}

		public Component GetComponentInParent(Type type)
		{
			for (Transform t = transform; (object)t != null; t = t._parent)
				foreach (Component c in t.gameObject._components)
					if (type.IsInstanceOfType(c))
						return c;
			return null;
		}

		public T GetComponentInParent<T>() where T : Component
		{
			return (T)GetComponentInParent(typeof(T));
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Send(methodName, value, true, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Send(methodName, null, false, options);
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool any = false;
			foreach (GameObject go in Tree(this).Where(g => g.activeInHierarchy).ToArray())
				any |= go.Deliver(methodName, parameter, parameter != null);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy)
				return;
			bool any = false;
			for (Transform t = transform; (object)t != null; t = t._parent)
				any |= t.gameObject.Deliver(methodName, value, value != null);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		void Send(string methodName, object value, bool hasArg, SendMessageOptions options)
		{
			if (!activeInHierarchy)
				return;
			if (!Deliver(methodName, value, hasArg) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Deliver(string methodName, object value, bool hasArg)
		{
			bool any = false;
			foreach (MonoBehaviour b in _components.OfType<MonoBehaviour>().ToArray())
				if (!b._destroyed)
					any |= StandIn.SendTo(b, methodName, value, hasArg);
			return any;
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform._children.ToArray())
				foreach (GameObject g in Tree(child.gameObject))
					yield return g;
		}

		public static GameObject Find(string name)
		{
			GameObject found = FindLive(name);
			if ((object)found != null)
				return found;
			string[] parts = name.Trim('/').Split('/');
			if (parts.Length == 1)
				return StandIn._namesMade.Contains(name) ? null : Placeholder(name, null, false);
			if (StandIn._namesMade.Contains(parts[parts.Length - 1]))
				return null;
			GameObject top = Find(parts[0]);
			if ((object)top == null)
				return null;
			Transform t = top.transform.Find(string.Join("/", parts.Skip(1)));
			return (object)t == null ? null : t.gameObject;
		}

		internal static GameObject FindLive(string name)
		{
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in StandIn._scene)
			{
				if (go._destroyed || go._name != parts[parts.Length - 1] || !go.activeInHierarchy)
					continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t._parent;
					match = (object)t != null && t.gameObject._name == parts[i];
				}
				if (match && rooted && (object)t._parent != null)
					match = false;
				if (match)
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws for tags
		/// missing from the tag manager.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return StandIn._scene.Where(g => !g._destroyed && g._tag == tag && g.activeInHierarchy).ToArray();
		}

		internal void DestroyHierarchy()
		{
			foreach (GameObject go in Tree(this).ToArray())
				foreach (MonoBehaviour b in go._components.OfType<MonoBehaviour>().ToArray())
					b.Teardown();
			Transform parent = _transform._parent;
			if ((object)parent != null)
				parent._children.Remove(_transform);
			MarkDestroyed();
		}

		internal void MarkDestroyed()
		{
			foreach (GameObject go in Tree(this).ToArray())
			{
				go._destroyed = true;
				foreach (Component c in go._components)
				{
					c._destroyed = true;
					if (c is MonoBehaviour mb)
						StandIn._behaviours.Remove(mb);
				}
				StandIn._scene.Remove(go);
			}
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
