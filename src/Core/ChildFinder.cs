using System.Collections.Generic;
using UnityEngine;

namespace g
{
	/// <summary>
	/// Helpers over a GameObject's tree of children.
	/// </summary>
	public static class ChildFinder
	{
		/// <summary>
		/// The first descendant of that name, depth first; null when there is none.
		/// </summary>
		public static GameObject FindChildByName(GameObject parent, string name)
		{
			foreach (Transform child in parent.transform)
			{
				if (child.name == name)
				{
					return child.gameObject;
				}
				GameObject found = FindChildByName(child.gameObject, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public static T FindInChildrenByName<T>(GameObject parent, string name) where T : Component
		{
			GameObject child = FindChildByName(parent, name);
			return child != null ? child.GetComponent<T>() : null;
		}

		/// <summary>
		/// The nearest T up the parent chain, starting at the object itself when includeSelf.
		/// </summary>
		public static T FindComponentInParent<T>(GameObject obj, bool includeSelf) where T : Component
		{
			Transform current = includeSelf ? obj.transform : obj.transform.parent;
			while (current != null)
			{
				T component = current.GetComponent<T>();
				if (component != null)
				{
					return component;
				}
				current = current.parent;
			}
			return null;
		}

		/// <summary>
		/// Every descendant of that name.
		/// </summary>
		public static GameObject[] GetChildGameObjects(GameObject parent, string name)
		{
			List<GameObject> found = new List<GameObject>();
			_CollectByName(parent.transform, name, found);
			return found.ToArray();
		}

		/// <summary>
		/// Every T on the object and its descendants, inactive ones included.
		/// </summary>
		public static List<T> GetComponentsInChildrenRecursively<T>(GameObject obj) where T : Component
		{
			return new List<T>(obj.GetComponentsInChildren<T>(true));
		}

		public static void SetLayerRecursively(GameObject obj, int layer)
		{
			obj.layer = layer;
			foreach (Transform child in obj.transform)
			{
				SetLayerRecursively(child.gameObject, layer);
			}
		}

		/// <summary>
		/// Gives every label under the object a UIFontChanger, so it takes the selected language's
		/// font.
		/// </summary>
		public static void AddFontChanger(GameObject obj)
		{
			foreach (UILabel label in obj.GetComponentsInChildren<UILabel>(true))
			{
				if (label.GetComponent<UIFontChanger>() == null)
				{
					label.gameObject.AddComponent<UIFontChanger>();
				}
			}
		}

		public static T CreateMonoBehaviourObject<T>() where T : MonoBehaviour
		{
			return new GameObject(typeof(T).Name).AddComponent<T>();
		}

		private static void _CollectByName(Transform parent, string name, List<GameObject> found)
		{
			foreach (Transform child in parent)
			{
				if (child.name == name)
				{
					found.Add(child.gameObject);
				}
				_CollectByName(child, name, found);
			}
		}
	}
}
