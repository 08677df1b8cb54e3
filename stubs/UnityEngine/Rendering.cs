// Stand-in for Unity 4's renderers, materials, meshes, textures and particle systems (no engine here): value holders, nothing drawn
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material _material;
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// Material and sharedMaterial return the same object here, so edits reach every user of
		/// it, unlike Unity, where material first copies the shared one.
		/// </summary>
		public Material material
		{
			get
			{
				if ((object)_material == null)
					_material = new Material((Shader)null);
				return _material;
			}
			set { _material = value; }
		}

		public Material sharedMaterial
		{
			get { return material; }
			set { _material = value; }
		}

		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public bool useLightProbes { get; set; }

		/// <summary>
		/// The box is centered on the transform and sized by the absolute lossy scale, ignoring any
		/// mesh, unlike Unity.
		/// </summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z)));
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		Vector3[] _positions = new Vector3[0];

		public bool useWorldSpace { get; set; } = true;
		public Color startColor { get; private set; } = Color.white;
		public Color endColor { get; private set; } = Color.white;
		public float startWidth { get; private set; } = 1f;
		public float endWidth { get; private set; } = 1f;

		public void SetVertexCount(int count)
		{
			System.Array.Resize(ref _positions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			_positions[index] = position;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new Shader here, unlike Unity, which returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name)
		{
			return new Shader { _name = name };
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;

		internal Material()
		{
		}

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source)
		{
			color = source.color;
			mainTexture = source.mainTexture;
			shader = source.shader;
			_name = source._name;
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class TextAsset : Object
	{
		byte[] _bytes;

		public TextAsset()
		{
			_bytes = new byte[0];
		}

		internal TextAsset(byte[] bytes)
		{
			_bytes = bytes;
		}

		public string text
		{
			get { return new System.IO.StreamReader(new System.IO.MemoryStream(_bytes), System.Text.Encoding.UTF8, true).ReadToEnd(); }
		}

		public byte[] bytes
		{
			get { return _bytes; }
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
	}

	public class MeshFilter : Component
	{
		Mesh _mesh;

		public Mesh mesh
		{
			get
			{
				if ((object)_mesh == null)
					_mesh = new Mesh();
				return _mesh;
			}
			set { _mesh = value; }
		}

		public Mesh sharedMesh
		{
			get { return mesh; }
			set { _mesh = value; }
		}
	}

	public class ParticleSystem : Component
	{
		bool _playing = true;
		double _started = StandIn._time;

		public float duration = 5f;
		public bool loop = true;

		public bool isPlaying
		{
			get { return _playing; }
		}

		public int particleCount
		{
			get { return 0; }
		}

		public void Play()
		{
			_playing = true;
			_started = StandIn._time;
		}

		public void Stop()
		{
			_playing = false;
		}

		public void Clear()
		{
		}

		public void Emit(int count)
		{
		}

		public bool IsAlive()
		{
			return _playing && (loop || StandIn._time < _started + duration);
		}

		public int GetParticles(Particle[] particles)
		{
			return 0;
		}

		public void SetParticles(Particle[] particles, int size)
		{
		}

		public struct Particle
		{
			public Vector3 position;
			public Vector3 velocity;
			public float size;
			public Color32 color;
			public float lifetime;
		}
	}
}
