// Stand-in for the game engine's rendering types (UnityEngine Camera, Shader, Material, Texture2D, Mesh, MeshFilter, Renderer, GUI, LayerMask, Animator, Font): state and projection math only, nothing is drawn; headless, for this project's build, start and tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum HorizontalWrapMode { Wrap, Overflow }
	public enum VerticalWrapMode { Truncate, Overflow }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }

	public sealed class Camera : Behaviour
	{
		static readonly List<Camera> all = new List<Camera>();
		public Camera() { all.Add(this); }
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
		public float depth;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		public bool allowHDR, allowMSAA, useOcclusionCulling = true;
		float? _aspect;
		public float aspect { get { return _aspect ?? (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); } set { _aspect = value; } }
		public void ResetAspect() { _aspect = null; }
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(Screen.width * rect.x, Screen.height * rect.y, pixelWidth, pixelHeight); } }

		static List<Camera> Live() { all.RemoveAll(c => c._destroyed); var r = all.FindAll(c => c.isActiveAndEnabled); r.Sort((a, b) => a.depth.CompareTo(b.depth)); return r; }
		public static Camera main { get { foreach (var c in Live()) if (c.CompareTag("MainCamera")) return c; return null; } }
		public static Camera current { get { var l = Live(); return l.Count > 0 ? l[l.Count - 1] : null; } }
		public static Camera[] allCameras { get { return Live().ToArray(); } }
		public static int allCamerasCount { get { return Live().Count; } }
		public void Render() { }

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
		public Ray ViewportPointToRay(Vector3 vp)
		{
			if (orthographic) { Vector3 o = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane)); return new Ray(o, transform.forward); }
			Vector3 p = ViewportToWorldPoint(new Vector3(vp.x, vp.y, 1f));
			return new Ray(transform.position, p - transform.position);
		}
		public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		Shader(string n) { name = n; }
		// Every shader name resolves: nothing is drawn, the name is kept.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			if (!shaders.TryGetValue(name, out var s) || s._destroyed) shaders[name] = s = new Shader(name);
			return s;
		}
		public static int PropertyToID(string name) { return Animator.StringToHash(name); }
		public bool isSupported { get { return true; } }
		public int renderQueue = 2000;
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
		public int renderQueue { get { return _renderQueue >= 0 ? _renderQueue : (shader != null ? shader.renderQueue : 2000); } set { _renderQueue = value; } }
		public bool HasProperty(string name) { return true; }
		public void SetColor(string name, Color c) { colors[name] = c; }
		public Color GetColor(string name) { return colors.TryGetValue(name, out var c) ? c : (name == "_Color" || name == "_TintColor" ? Color.white : Color.clear); }
		public void SetFloat(string name, float v) { floats[name] = v; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out var v) ? v : 0f; }
		public void SetInt(string name, int v) { floats[name] = v; }
		public int GetInt(string name) { return (int)GetFloat(name); }
		public void SetTexture(string name, Texture t) { textures[name] = t; }
		public Texture GetTexture(string name) { return textures.TryGetValue(name, out var t) ? t : null; }
		public void SetVector(string name, Vector4 v) { vectors[name] = v; }
		public Vector4 GetVector(string name) { return vectors.TryGetValue(name, out var v) ? v : Vector4.zero; }
		public void SetTextureOffset(string name, Vector2 o) { if (name == "_MainTex") mainTextureOffset = o; else vectors[name + "_ST_off"] = o; }
		public void SetTextureScale(string name, Vector2 s) { if (name == "_MainTex") mainTextureScale = s; else vectors[name + "_ST_scale"] = s; }
		public void EnableKeyword(string k) { keywords.Add(k); }
		public void DisableKeyword(string k) { keywords.Remove(k); }
		public bool IsKeywordEnabled(string k) { return keywords.Contains(k); }
	}

	public class Texture : Object
	{
		protected int _width, _height;
		public virtual int width { get { return _width; } set { _width = value; } }
		public virtual int height { get { return _height; } set { _height = value; } }
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
		public int anisoLevel = 1;
		public float mipMapBias;
	}

	public sealed class Texture2D : Texture
	{
		Color[] pixels;
		public TextureFormat format = TextureFormat.RGBA32;
		public Texture2D(int width, int height) { _width = width; _height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
		public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.white)); return t; } }
		public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.black)); return t; } }
		static Color[] Fill(int n, Color c) { var a = new Color[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }
		Color[] P { get { if (pixels == null || pixels.Length != _width * _height) pixels = new Color[Math.Max(0, _width * _height)]; return pixels; } }
		internal override Object CloneObject() { var t = new Texture2D(_width, _height, format, false); if (pixels != null) t.pixels = (Color[])pixels.Clone(); return t; }

		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < _width && y < _height) P[y * _width + x] = c; }
		public Color GetPixel(int x, int y) { x = Mathf.Clamp(x, 0, _width - 1); y = Mathf.Clamp(y, 0, _height - 1); return _width * _height == 0 ? Color.clear : P[y * _width + x]; }
		public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * _width), (int)(v * _height)); }
		public void SetPixels(Color[] colors) { var p = P; Array.Copy(colors, p, Math.Min(colors.Length, p.Length)); }
		public Color[] GetPixels() { return (Color[])P.Clone(); }
		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
		public bool Resize(int w, int h) { _width = w; _height = h; pixels = null; return true; }
		// Nothing is rendered, so a read of the screen gives blank (black) pixels.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
		}
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }

		public bool LoadImage(byte[] data)
		{
			if (!ImageSize(data, out int w, out int h)) return false;
			_width = w; _height = h; pixels = null;
			return true;
		}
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

		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			for (int y = _height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < _width; x++) { Color32 c = GetPixel(x, y); raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
			}
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Fastest, true)) raw.WriteTo(zs);
			var png = new MemoryStream();
			png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			var ihdr = new byte[13];
			BE(ihdr, 0, _width); BE(ihdr, 4, _height); ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static void BE(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
		static void Chunk(Stream s, string type, byte[] data)
		{
			var head = new byte[8]; BE(head, 0, data.Length); Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8); s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= i < 8 ? head[i] : data[i - 8];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			var c = new byte[4]; BE(c, 0, (int)~crc); s.Write(c, 0, 4);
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
		public bool isDynamic { get; private set; }
		internal override Object CloneObject()
		{
			var m = new Mesh { _vertices = (Vector3[])_vertices.Clone(), _normals = (Vector3[])_normals.Clone(), _uv = (Vector2[])_uv.Clone(), _uv2 = (Vector2[])_uv2.Clone(), _colors = (Color[])_colors.Clone(), _tangents = (Vector4[])_tangents.Clone(), bounds = bounds };
			m._sub = _sub.ConvertAll(a => (int[])a.Clone());
			return m;
		}
		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
		public Vector3[] vertices { get { return Copy(_vertices); } set { _vertices = Copy(value); } }
		public Vector3[] normals { get { return Copy(_normals); } set { _normals = Copy(value); } }
		public Vector4[] tangents { get { return Copy(_tangents); } set { _tangents = Copy(value); } }
		public Vector2[] uv { get { return Copy(_uv); } set { _uv = Copy(value); } }
		public Vector2[] uv2 { get { return Copy(_uv2); } set { _uv2 = Copy(value); } }
		public Color[] colors { get { return Copy(_colors); } set { _colors = Copy(value); } }
		public Color32[] colors32 { get { return Array.ConvertAll(_colors, c => (Color32)c); } set { _colors = value == null ? new Color[0] : Array.ConvertAll(value, c => (Color)c); } }
		public int[] triangles
		{
			get { var r = new List<int>(); foreach (var s in _sub) r.AddRange(s); return r.ToArray(); }
			set { _sub = new List<int[]> { Copy(value) }; RecalculateBounds(); }
		}
		public int vertexCount { get { return _vertices.Length; } }
		public int subMeshCount { get { return _sub.Count; } set { while (_sub.Count < value) _sub.Add(new int[0]); if (value >= 1 && _sub.Count > value) _sub.RemoveRange(value, _sub.Count - value); } }
		public void SetTriangles(int[] tris, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); _sub[submesh] = Copy(tris); RecalculateBounds(); }
		public void SetTriangles(List<int> tris, int submesh) { SetTriangles(tris.ToArray(), submesh); }
		public int[] GetTriangles(int submesh) { return Copy(_sub[submesh]); }
		public void SetVertices(List<Vector3> v) { _vertices = v.ToArray(); }
		public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) _uv = uvs.ToArray(); else _uv2 = uvs.ToArray(); }
		public void SetColors(List<Color> c) { _colors = c.ToArray(); }
		public void SetNormals(List<Vector3> n) { _normals = n.ToArray(); }
		public void RecalculateBounds()
		{
			if (_vertices.Length == 0) { bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			Vector3 mn = _vertices[0], mx = _vertices[0];
			foreach (var v in _vertices) { mn = Vector3.Min(mn, v); mx = Vector3.Max(mx, v); }
			var b = new Bounds(); b.SetMinMax(mn, mx); bounds = b;
		}
		public void RecalculateNormals()
		{
			var n = new Vector3[_vertices.Length];
			foreach (var s in _sub)
				for (int i = 0; i + 2 < s.Length; i += 3)
				{
					Vector3 f = Vector3.Cross(_vertices[s[i + 1]] - _vertices[s[i]], _vertices[s[i + 2]] - _vertices[s[i]]);
					n[s[i]] += f; n[s[i + 1]] += f; n[s[i + 2]] += f;
				}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			_normals = n;
		}
		public void RecalculateTangents() { }
		public void MarkDynamic() { isDynamic = true; }
		public void Optimize() { }
		public void UploadMeshData(bool markNoLongerReadable) { }
		public void Clear() { Clear(true); }
		public void Clear(bool keepVertexLayout)
		{
			_vertices = new Vector3[0]; _normals = new Vector3[0]; _uv = new Vector2[0]; _uv2 = new Vector2[0];
			_colors = new Color[0]; _tangents = new Vector4[0]; _sub = new List<int[]> { new int[0] }; bounds = new Bounds();
		}
		internal static Mesh Cube()
		{
			var m = new Mesh { name = "Cube" };
			var v = new List<Vector3>(); var t = new List<int>();
			for (int i = 0; i < 8; i++) v.Add(new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f));
			int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
			foreach (var f in faces) t.AddRange(new[] { f[0], f[1], f[2], f[0], f[2], f[3] });
			m.vertices = v.ToArray(); m.triangles = t.ToArray();
			return m;
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh _mesh;
		public Mesh sharedMesh { get { return _mesh; } set { _mesh = value; } }
		public Mesh mesh { get { if (!Alive(_mesh)) _mesh = new Mesh(); return _mesh; } set { _mesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] _materials = new Material[0];
		bool instanced;
		public int sortingOrder;
		public int sortingLayerID;
		public string sortingLayerName = "Default";
		public bool receiveShadows = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material sharedMaterial { get { return _materials.Length > 0 ? _materials[0] : null; } set { _materials = new[] { value }; instanced = false; } }
		public Material[] sharedMaterials { get { return (Material[])_materials.Clone(); } set { _materials = (Material[])value.Clone(); instanced = false; } }
		// Reading material gives this renderer its own copy, as the engine does.
		public Material material
		{
			get { Instance(); return sharedMaterial; }
			set { _materials = new[] { value }; instanced = true; }
		}
		public Material[] materials { get { Instance(); return (Material[])_materials.Clone(); } set { _materials = (Material[])value.Clone(); instanced = true; } }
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

	public sealed class ParticleSystem : Component
	{
		bool playing;
		public bool loop = true;
		public bool isPlaying { get { return playing; } }
		public bool isStopped { get { return !playing; } }
		public int particleCount { get; private set; }
		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { playing = false; }
		public void Pause() { playing = false; }
		public void Clear() { particleCount = 0; }
		public void Emit(int count) { particleCount += count; }
	}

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
		readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
		public float speed = 1f;
		public string currentState { get; private set; }
		public void Play(string stateName) { currentState = stateName; }
		public void SetTrigger(string name) { parameters[name] = 1; }
		public void ResetTrigger(string name) { parameters[name] = 0; }
		public void SetBool(string name, bool v) { parameters[name] = v ? 1 : 0; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v != 0; }
		public void SetFloat(string name, float v) { parameters[name] = v; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out var v) ? v : 0; }
		public void SetInteger(string name, int v) { parameters[name] = v; }
		public int GetInteger(string name) { return (int)GetFloat(name); }
	}

	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask() { names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI"; names[8] = "car"; }
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] ?? "" : ""; }
		public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
	}

	public sealed class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material;
		public bool dynamic = true;
		public int fontSize;
		public int lineHeight;
	}

	public class GUIStyleState { public Color textColor = Color.white; public Texture2D background; }

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public TextAnchor alignment;
		public bool wordWrap, richText = true;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { if (other == null) return; name = other.name; fontSize = other.fontSize; fontStyle = other.fontStyle; font = other.font; alignment = other.alignment; wordWrap = other.wordWrap; richText = other.richText; normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background }; }
		// The engine finds a style of the current skin by name; the stand-in gives a fresh default one of that name.
		public static implicit operator GUIStyle(string str) { return new GUIStyle { name = str }; }
		public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }
	}

	public class GUIContent
	{
		public string text; public Texture image; public string tooltip;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
	}

	// Immediate-mode GUI: nothing is drawn; labels given during a frame are kept for the host (GUI.labels).
	public static class GUI
	{
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static int depth;
		public static bool enabled = true;
		public static readonly List<string> labels = new List<string>();
		static int labelsFrame = -1;
		public static void Label(Rect position, string text) { Label(position, text, (GUIStyle)null); }
		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (labelsFrame != Time.frameCount) { labels.Clear(); labelsFrame = Time.frameCount; }
			labels.Add(text);
		}
		public static void Label(Rect position, GUIContent content, GUIStyle style = null) { Label(position, content.text, style); }
		public static void Label(Rect position, Texture image) { }
		public static void Box(Rect position, string text) { }
		public static void DrawTexture(Rect position, Texture image) { }
		public static bool Button(Rect position, string text) { return false; }
	}
}
