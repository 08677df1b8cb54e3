// Stand-in for Unity 4's Component and Behaviour (no engine here)
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _gameObject;

		public GameObject gameObject
		{
			get { return _gameObject; }
		}

		public Transform transform
		{
			get { return _gameObject.transform; }
		}

		public string tag
		{
			get { return _gameObject.tag; }
			set { _gameObject.tag = value; }
		}

		internal override string GetName()
		{
			return _gameObject._name;
		}

		internal override void SetName(string value)
		{
			_gameObject.name = value;
		}

		public Renderer renderer
		{
			get { return _gameObject.renderer; }
		}

		public Rigidbody rigidbody
		{
			get { return _gameObject.rigidbody; }
		}

		public Camera camera
		{
			get { return _gameObject.camera; }
		}

		public AudioSource audio
		{
			get { return _gameObject.audio; }
		}

		public Collider collider
		{
			get { return _gameObject.collider; }
		}

		public bool CompareTag(string tag)
		{
			return _gameObject.CompareTag(tag);
		}

		public Component GetComponent(Type type)
		{
			return _gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return _gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return _gameObject.GetComponents<T>();
		}

		public Component[] GetComponents(Type type)
		{
			return _gameObject.GetComponents(type);
		}

		public Component GetComponentInChildren(Type type)
		{
			return _gameObject.GetComponentInChildren(type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return _gameObject.GetComponentInChildren<T>();
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			return _gameObject.GetComponentsInChildren(type, includeInactive);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return _gameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return _gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public Component GetComponentInParent(Type type)
		{
			return _gameObject.GetComponentInParent(type);
		}

		public T GetComponentInParent<T>() where T : Component
		{
			return _gameObject.GetComponentInParent<T>();
		}

		public void SendMessage(string methodName)
		{
			_gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			_gameObject.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			_gameObject.SendMessage(methodName, value, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			_gameObject.SendMessage(methodName, options);
		}

		public void BroadcastMessage(string methodName)
		{
			_gameObject.BroadcastMessage(methodName);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			_gameObject.BroadcastMessage(methodName, parameter);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			_gameObject.BroadcastMessage(methodName, parameter, options);
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			_gameObject.SendMessageUpwards(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				EnabledChanged();
			}
		}

		public bool isActiveAndEnabled
		{
			get { return _enabled && _gameObject.activeInHierarchy; }
		}

		internal virtual void EnabledChanged()
		{
		}
	}
}
