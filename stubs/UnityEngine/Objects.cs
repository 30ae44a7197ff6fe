// Stand-in for the game engine's object model (UnityEngine): Object, GameObject, Component, Behaviour, MonoBehaviour, coroutine yields; headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int nextId = 1;
		readonly int id = nextId++;
		internal bool _destroyed;
		string _name = "";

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

		public static T Instantiate<T>(T original) where T : Object { return (T)EngineLoop.Clone(original, null, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)EngineLoop.Clone(original, parent, false, null, null); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal Transform _transform;
		bool _activeSelf = true;
		public int layer;
		/// <summary>
		/// Any string can be stored as a tag in this stub, unlike Unity, which throws when a tag
		/// that is not defined in the project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public bool isStatic;

		public GameObject(string name) : this(name, true) { }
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
		public void SetActive(bool value)
		{
			if (value == _activeSelf || _destroyed) return;
			bool was = activeInHierarchy;
			_activeSelf = value;
			bool now = activeInHierarchy;
			if (was != now) EngineLoop.ActivationChanged(this, now);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t) { return EngineLoop.AddComponent(this, t, true); }

		public T GetComponent<T>() { foreach (var c in comps) if (c is T r && !c._destroyed) return r; return default(T); }
		public Component GetComponent(Type t) { foreach (var c in comps) if (t.IsInstanceOfType(c) && !c._destroyed) return c; return null; }
		public T[] GetComponents<T>() { var r = new List<T>(); foreach (var c in comps) if (c is T x && !c._destroyed) r.Add(x); return r.ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { var r = new List<T>(); Collect(this, r, includeInactive); return r.ToArray(); }
		static void Collect<T>(GameObject g, List<T> r, bool inactive)
		{
			if (!inactive && !g.activeInHierarchy) return;
			foreach (var c in g.comps) if (c is T x && !c._destroyed) r.Add(x);
			foreach (var ch in g._transform._children.ToArray()) Collect(ch._go, r, inactive);
		}
		public T GetComponentInParent<T>() { for (var t = _transform; !ReferenceEquals(t, null); t = t._parent) { var c = t._go.GetComponent<T>(); if (c != null) return c; } return default(T); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!EngineLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject _go;
		public GameObject gameObject { get { return _go; } }
		public Transform transform { get { return ReferenceEquals(_go, null) ? null : _go._transform; } }
		public override string name { get { return ReferenceEquals(_go, null) ? base.name : _go.name; } set { if (ReferenceEquals(_go, null)) base.name = value; else _go.name = value; } }
		public T GetComponent<T>() { return _go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return _go.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return _go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return _go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return _go.GetComponentInParent<T>(); }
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

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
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
}
