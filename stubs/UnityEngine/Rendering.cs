// Stand-in for the game engine's rendering types (UnityEngine Camera, Shader, Material, Texture2D, Mesh, MeshFilter, Renderer, GUI, LayerMask, Animator, Font): state and projection math only, nothing is drawn; headless, for this project's build, start and tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3 }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum HorizontalWrapMode { Wrap, Overflow }
	public enum VerticalWrapMode { Truncate, Overflow }
	public enum TextureFormat { RGBA32 = 4 }

	public sealed class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float depth;
		public Rect rect = new Rect(0, 0, 1, 1);
		float? _aspect;
		public float aspect { get { return _aspect ?? (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); } set { _aspect = value; } }
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(Screen.width * rect.x, Screen.height * rect.y, pixelWidth, pixelHeight); } }

		Vector2 HalfExtents(float z)
		{
			float h = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
			return new Vector2(h * aspect, h);
		}
		public Vector3 WorldToViewportPoint(Vector3 world)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			Vector2 he = HalfExtents(v.z);
			if (he.x == 0 || he.y == 0) return new Vector3(0.5f, 0.5f, v.z);
			return new Vector3((v.x / he.x + 1f) * 0.5f, (v.y / he.y + 1f) * 0.5f, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 vp)
		{
			Vector2 he = HalfExtents(vp.z);
			Vector3 local = new Vector3((vp.x * 2f - 1f) * he.x, (vp.y * 2f - 1f) * he.y, vp.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 world) { return ViewportToScreenPoint(WorldToViewportPoint(world)); }
		public Vector3 ScreenToWorldPoint(Vector3 screen) { return ViewportToWorldPoint(ScreenToViewportPoint(screen)); }
		public Vector3 ViewportToScreenPoint(Vector3 vp) { Rect r = pixelRect; return new Vector3(r.x + vp.x * r.width, r.y + vp.y * r.height, vp.z); }
		public Vector3 ScreenToViewportPoint(Vector3 s) { Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		Shader(string n) { name = n; }
		// Every shader name resolves: nothing is drawn, the name is kept.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			// A destroyed shader is replaced by a fresh one with the same name. No name ever gives
			// null here, unlike the engine, which returns null for a shader it cannot find.
			if (!shaders.TryGetValue(name, out var s) || s._destroyed) shaders[name] = s = new Shader(name);
			return s;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		HashSet<string> keywords = new HashSet<string>();
		int _renderQueue = -1;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; name = source.name; CopyPropertiesFromMaterial(source); }
		public void CopyPropertiesFromMaterial(Material m)
		{
			colors = new Dictionary<string, Color>(m.colors); floats = new Dictionary<string, float>(m.floats);
			textures = new Dictionary<string, Texture>(m.textures); vectors = new Dictionary<string, Vector4>(m.vectors);
			keywords = new HashSet<string>(m.keywords); _renderQueue = m._renderQueue;
			mainTextureOffset = m.mainTextureOffset; mainTextureScale = m.mainTextureScale;
		}
		internal override Object CloneObject() { return new Material(this); }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetColor(string name, Color c) { colors[name] = c; }
		public Color GetColor(string name) { return colors.TryGetValue(name, out var c) ? c : (name == "_Color" || name == "_TintColor" ? Color.white : Color.clear); }
		public void SetFloat(string name, float v) { floats[name] = v; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out var v) ? v : 0f; }
		public void SetTexture(string name, Texture t) { textures[name] = t; }
		public Texture GetTexture(string name) { return textures.TryGetValue(name, out var t) ? t : null; }
	}

	public class Texture : Object
	{
		protected int _width, _height;
		public virtual int width { get { return _width; } set { _width = value; } }
		public virtual int height { get { return _height; } set { _height = value; } }
	}

	public sealed class Texture2D : Texture
	{
		Color[] pixels;
		public TextureFormat format = TextureFormat.RGBA32;
		public Texture2D(int width, int height) { _width = width; _height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
		Color[] P { get { if (pixels == null || pixels.Length != _width * _height) pixels = new Color[Math.Max(0, _width * _height)]; return pixels; } }
		internal override Object CloneObject() { var t = new Texture2D(_width, _height, format, false); if (pixels != null) t.pixels = (Color[])pixels.Clone(); return t; }

		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < _width && y < _height) P[y * _width + x] = c; }
		/// <summary>
		/// Does nothing, unlike the engine, where Apply uploads the pixels set so far to the
		/// graphics card.
		/// </summary>
		public void Apply() { }
		// Nothing is rendered, so a read of the screen gives blank (black) pixels.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
		}

		/// <summary>
		/// Only the width and height are read from a PNG or JPEG header, and the pixels stay unset.
		/// The engine's image loading decodes them. Any other format, or fewer than 24 bytes, gives
		/// a 0 by 0 texture.
		/// </summary>
		internal static Texture2D FromBytes(byte[] data)
		{
			ImageSize(data, out int w, out int h);
			return new Texture2D(w, h);
		}
		internal static Texture2D FromFile(string file) { return FromBytes(File.ReadAllBytes(file)); }
		static bool ImageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d == null || d.Length < 24) return false;
			if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
			{
				w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				return true;
			}
			if (d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < d.Length && d[i] == 0xFF)
				{
					int m = d[i + 1], len = (d[i + 2] << 8) | d[i + 3];
					if (m >= 0xC0 && m <= 0xC3) { h = (d[i + 5] << 8) | d[i + 6]; w = (d[i + 7] << 8) | d[i + 8]; return true; }
					i += 2 + len;
				}
			}
			return false;
		}
	}

	public sealed class Mesh : Object
	{
		Vector3[] _vertices = new Vector3[0], _normals = new Vector3[0];
		Vector2[] _uv = new Vector2[0], _uv2 = new Vector2[0];
		Color[] _colors = new Color[0];
		Vector4[] _tangents = new Vector4[0];
		List<int[]> _sub = new List<int[]> { new int[0] };
		public Bounds bounds;
		internal override Object CloneObject()
		{
			var m = new Mesh { _vertices = (Vector3[])_vertices.Clone(), _normals = (Vector3[])_normals.Clone(), _uv = (Vector2[])_uv.Clone(), _uv2 = (Vector2[])_uv2.Clone(), _colors = (Color[])_colors.Clone(), _tangents = (Vector4[])_tangents.Clone(), bounds = bounds };
			m._sub = _sub.ConvertAll(a => (int[])a.Clone());
			return m;
		}
		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
		public Vector3[] vertices { get { return Copy(_vertices); } set { _vertices = Copy(value); } }
		public Vector2[] uv { get { return Copy(_uv); } set { _uv = Copy(value); } }
		public Color[] colors { get { return Copy(_colors); } set { _colors = Copy(value); } }
		public int[] triangles
		{
			get { var r = new List<int>(); foreach (var s in _sub) r.AddRange(s); return r.ToArray(); }
			set { _sub = new List<int[]> { Copy(value) }; RecalculateBounds(); }
		}
		public int vertexCount { get { return _vertices.Length; } }
		public void RecalculateBounds()
		{
			if (_vertices.Length == 0) { bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			Vector3 mn = _vertices[0], mx = _vertices[0];
			foreach (var v in _vertices) { mn = Vector3.Min(mn, v); mx = Vector3.Max(mx, v); }
			var b = new Bounds(); b.SetMinMax(mn, mx); bounds = b;
		}
		public void MarkDynamic() { }
		public void Clear() { Clear(true); }
		/// <summary>
		/// keepVertexLayout is ignored: every array is emptied and bounds are reset in either case.
		/// </summary>
		public void Clear(bool keepVertexLayout)
		{
			_vertices = new Vector3[0]; _normals = new Vector3[0]; _uv = new Vector2[0]; _uv2 = new Vector2[0];
			_colors = new Color[0]; _tangents = new Vector4[0]; _sub = new List<int[]> { new int[0] }; bounds = new Bounds();
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh _mesh;
		public Mesh sharedMesh { get { return _mesh; } set { _mesh = value; } }
		/// <summary>
		/// Reading mesh returns the same object as sharedMesh, unlike the engine, which gives the
		/// filter its own copy of a shared mesh. A new Mesh is made only when none is alive.
		/// </summary>
		public Mesh mesh { get { if (!Alive(_mesh)) _mesh = new Mesh(); return _mesh; } set { _mesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] _materials = new Material[0];
		bool instanced;
		public Material sharedMaterial { get { return _materials.Length > 0 ? _materials[0] : null; } set { _materials = new[] { value }; instanced = false; } }
		// Reading material gives this renderer its own copy, as the engine does.
		public Material material
		{
			get { Instance(); return sharedMaterial; }
			set { _materials = new[] { value }; instanced = true; }
		}
		void Instance()
		{
			if (instanced) return;
			for (int i = 0; i < _materials.Length; i++) if (_materials[i] != null) _materials[i] = new Material(_materials[i]) { name = _materials[i].name + " (Instance)" };
			instanced = true;
		}
		public virtual Bounds bounds
		{
			get
			{
				var mf = GetComponent<MeshFilter>();
				var mb = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds();
				return Geo.WorldBounds(transform, mb.center, mb.size);
			}
		}
	}
	public class MeshRenderer : Renderer { }

	public sealed class Animator : Behaviour
	{
		// A stable 32-bit hash of the name (CRC-32, as the engine uses).
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}
	}

	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask() { names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI"; names[8] = "car"; }
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		/// <summary>
		/// Names come from this fixed table, not from the project's layer settings, so only these
		/// few resolve. An unknown name gives −1, as in the engine.
		/// </summary>
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public sealed class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { if (other == null) return; name = other.name; }
		// The engine finds a style of the current skin by name; the stand-in gives a fresh default one of that name.
		public static implicit operator GUIStyle(string str) { return new GUIStyle { name = str }; }
	}

	// Immediate-mode GUI: nothing is drawn; labels given during a frame are kept for the host (GUI.labels).
	public static class GUI
	{
		public static Color color = Color.white;
		public static readonly List<string> labels = new List<string>();
		static int labelsFrame = -1;
		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (labelsFrame != Time.frameCount) { labels.Clear(); labelsFrame = Time.frameCount; }
			labels.Add(text);
		}
	}
}
