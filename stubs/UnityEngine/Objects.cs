// Stand-in for the game engine's object model (UnityEngine): Object, GameObject, Component, Behaviour, MonoBehaviour, coroutine yields; headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Object
	{
		static int nextId = 1;
		readonly int id = nextId++;
		internal bool _destroyed;
		string _name = "";
		public HideFlags hideFlags;

		public virtual string name { get { return _name; } set { _name = value ?? ""; } }
		public int GetInstanceID() { return id; }

		internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o._destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !Alive(a), bn = !Alive(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && _destroyed); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal virtual Object CloneObject() { var c = (Object)MemberwiseClone(); return c; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (Alive(obj)) EngineLoop.ScheduleDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (Alive(obj)) EngineLoop.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target) { }

		public static T Instantiate<T>(T original) where T : Object { return (T)EngineLoop.Clone(original, null, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)EngineLoop.Clone(original, parent, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object { return (T)EngineLoop.Clone(original, parent, instantiateInWorldSpace, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)EngineLoop.Clone(original, null, false, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)EngineLoop.Clone(original, parent, false, position, rotation); }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type t) { var a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
		public static T[] FindObjectsOfType<T>() where T : Object { var a = FindObjectsOfType(typeof(T)); var r = new T[a.Length]; for (int i = 0; i < a.Length; i++) r[i] = (T)a[i]; return r; }
		public static Object[] FindObjectsOfType(Type t)
		{
			var r = new List<Object>();
			foreach (var go in EngineLoop.Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) r.Add(go);
				foreach (var c in go.comps) if (t.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) r.Add(c);
			}
			return r.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal Transform _transform;
		bool _activeSelf = true;
		public int layer;
		public string tag = "Untagged";
		public bool isStatic;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true) { foreach (var t in components) AddComponent(t); }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			_transform = new Transform();
			_transform._go = this;
			comps.Add(_transform);
			EngineLoop.Register(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return _activeSelf; } }
		public bool activeInHierarchy { get { return _activeSelf && !_destroyed && (ReferenceEquals(_transform._parent, null) || _transform._parent._go.activeInHierarchy); } }
		[Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (value == _activeSelf || _destroyed) return;
			bool was = activeInHierarchy;
			_activeSelf = value;
			bool now = activeInHierarchy;
			if (was != now) EngineLoop.ActivationChanged(this, now);
		}
		public bool CompareTag(string t) { return tag == t; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t) { return EngineLoop.AddComponent(this, t, true); }

		public T GetComponent<T>() { foreach (var c in comps) if (c is T r && !c._destroyed) return r; return default(T); }
		public Component GetComponent(Type t) { foreach (var c in comps) if (t.IsInstanceOfType(c) && !c._destroyed) return c; return null; }
		public Component GetComponent(string type) { foreach (var c in comps) if (c.GetType().Name == type && !c._destroyed) return c; return null; }
		public T[] GetComponents<T>() { var r = new List<T>(); foreach (var c in comps) if (c is T x && !c._destroyed) r.Add(x); return r.ToArray(); }
		public Component[] GetComponents(Type t) { var r = new List<Component>(); foreach (var c in comps) if (t.IsInstanceOfType(c) && !c._destroyed) r.Add(c); return r.ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { var a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default(T); }
		public Component GetComponentInChildren(Type t) { foreach (var c in GetComponentsInChildren<Component>(false)) if (t.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { var r = new List<T>(); Collect(this, r, includeInactive); return r.ToArray(); }
		static void Collect<T>(GameObject g, List<T> r, bool inactive)
		{
			if (!inactive && !g.activeInHierarchy) return;
			foreach (var c in g.comps) if (c is T x && !c._destroyed) r.Add(x);
			foreach (var ch in g._transform._children.ToArray()) Collect(ch._go, r, inactive);
		}
		public T GetComponentInParent<T>() { for (var t = _transform; !ReferenceEquals(t, null); t = t._parent) { var c = t._go.GetComponent<T>(); if (c != null) return c; } return default(T); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { var r = new List<T>(); for (var t = _transform; !ReferenceEquals(t, null); t = t._parent) if (includeInactive || t._go.activeInHierarchy) r.AddRange(t._go.GetComponents<T>()); return r.ToArray(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!EngineLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool any = false;
			for (var t = _transform; !ReferenceEquals(t, null); t = t._parent) any |= EngineLoop.Send(t._go, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool any = false;
			foreach (var t in GetComponentsInChildren<Transform>()) any |= EngineLoop.Send(t._go, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (var g in EngineLoop.Objects)
			{
				if (!g.activeInHierarchy) continue;
				if (name.Contains("/")) { string p = name.TrimStart('/'); int i = p.IndexOf('/'); if (ReferenceEquals(g._transform._parent, null) && g.name == p.Substring(0, i)) { var t = g._transform.Find(p.Substring(i + 1)); if (t != null) return t.gameObject; } }
				else if (g.name == name) return g;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { var a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
		public static GameObject[] FindGameObjectsWithTag(string tag) { var r = new List<GameObject>(); foreach (var g in EngineLoop.Objects) if (g.activeInHierarchy && g.tag == tag) r.Add(g); return r.ToArray(); }

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var g = new GameObject(type.ToString());
			g.AddComponent<MeshFilter>().sharedMesh = Mesh.Cube();
			g.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
			if (type == PrimitiveType.Sphere) g.AddComponent<SphereCollider>(); else g.AddComponent<BoxCollider>();
			return g;
		}
	}

	public class Component : Object
	{
		internal GameObject _go;
		public GameObject gameObject { get { return _go; } }
		public Transform transform { get { return ReferenceEquals(_go, null) ? null : _go._transform; } }
		public string tag { get { return _go.tag; } set { _go.tag = value; } }
		public override string name { get { return ReferenceEquals(_go, null) ? base.name : _go.name; } set { if (ReferenceEquals(_go, null)) base.name = value; else _go.name = value; } }
		public bool CompareTag(string t) { return _go.tag == t; }
		public T GetComponent<T>() { return _go.GetComponent<T>(); }
		public Component GetComponent(Type t) { return _go.GetComponent(t); }
		public Component GetComponent(string t) { return _go.GetComponent(t); }
		public T[] GetComponents<T>() { return _go.GetComponents<T>(); }
		public Component[] GetComponents(Type t) { return _go.GetComponents(t); }
		public T GetComponentInChildren<T>() { return _go.GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return _go.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type t) { return _go.GetComponentInChildren(t); }
		public T[] GetComponentsInChildren<T>() { return _go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return _go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return _go.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return _go.GetComponentsInParent<T>(includeInactive); }
		public void SendMessage(string methodName) { _go.SendMessage(methodName); }
		public void SendMessage(string methodName, SendMessageOptions options) { _go.SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) { _go.SendMessage(methodName, value, options); }
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { _go.SendMessageUpwards(methodName, value, options); }
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { _go.BroadcastMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool _awoken;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (value == _enabled) return;
				_enabled = value;
				if (_awoken && !_destroyed && _go.activeInHierarchy) EngineLoop.Message(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && !_destroyed && _go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _started;
		public bool useGUILayout = true;
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = EngineLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
		}
		public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }
		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.root == routine); }
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.methodName == methodName); }
		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, c => true); }

		public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
		public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int waitFrame;
		internal float waitUntil;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}
	public sealed class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float until;
		public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> p;
		public WaitUntil(Func<bool> predicate) { p = predicate; }
		public override bool keepWaiting { get { return !p(); } }
	}
	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> p;
		public WaitWhile(Func<bool> predicate) { p = predicate; }
		public override bool keepWaiting { get { return p(); } }
	}
}
