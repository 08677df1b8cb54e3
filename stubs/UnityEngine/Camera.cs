// Stand-in for Unity 4's Camera (no engine here): orthographic point conversions, nothing drawn
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		Rect? _pixelRect;

		public float orthographicSize = 5f;
		public bool orthographic = true;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);

		/// <summary>
		/// When no enabled camera on an active object is tagged MainCamera, this stub makes a
		/// placeholder camera object and returns it, where Unity returns null.
		/// </summary>
		public static Camera main
		{
			get
			{
				Camera found = allCameras.Where(c => c.gameObject.CompareTag("MainCamera")).OrderBy(c => c.gameObject._placeholder).FirstOrDefault();
				if ((object)found != null)
					return found;
				GameObject go = GameObject.Placeholder("Main Camera", null, false);
				go.tag = "MainCamera";
				return go.AddComponent<Camera>();
			}
		}

		public static Camera[] allCameras
		{
			get { return StandIn._scene.Where(g => !g._destroyed && g.activeInHierarchy).SelectMany(g => g._components.OfType<Camera>()).Where(c => c.enabled).ToArray(); }
		}

		public Rect pixelRect
		{
			get { return _pixelRect ?? new Rect(0f, 0f, Screen.width, Screen.height); }
			set { _pixelRect = value; }
		}

		public float pixelWidth
		{
			get { return pixelRect.width; }
		}

		public float pixelHeight
		{
			get { return pixelRect.height; }
		}

		public float aspect
		{
			get { return pixelHeight == 0f ? 1f : pixelWidth / pixelHeight; }
		}

		/// <summary>
		/// The mapping is always orthographic here, whatever orthographic is set to, while Unity
		/// projects with perspective when it is false.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfH = orthographicSize, halfW = orthographicSize * aspect;
			return new Vector3(
				r.x + (local.x / halfW * 0.5f + 0.5f) * r.width,
				r.y + (local.y / halfH * 0.5f + 0.5f) * r.height,
				local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect r = pixelRect;
			float halfH = orthographicSize, halfW = orthographicSize * aspect;
			var local = new Vector3(
				((position.x - r.x) / r.width - 0.5f) * 2f * halfW,
				((position.y - r.y) / r.height - 0.5f) * 2f * halfH,
				position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			return ScreenToWorldPoint(ViewportToScreenPoint(position));
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			return ScreenToViewportPoint(WorldToScreenPoint(position));
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
		}
	}
}
