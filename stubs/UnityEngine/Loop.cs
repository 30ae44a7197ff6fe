// Stand-in for the game engine's player loop and clock (UnityEngine): EngineLoop (stand-in only, stepped by the host and tests) and Time; headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		// The stand-in's clock is the stepped frame clock, so runs and tests are repeatable.
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; internal set; }
		static float _timeScale = 1f;
		public static float timeScale { get { return _timeScale; } set { _timeScale = Math.Max(0f, value); } }
	}

	public static class EngineLoop
	{
		public const float FrameSeconds = 1f / 60f;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Collider> colliders = new List<Collider>();
		static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static bool inEndOfFrame;
		static float fixedAccum;

		// Exceptions thrown by the game's messages and coroutines: logged as the engine does, and kept here for tests.
		public static readonly List<Exception> Errors = new List<Exception>();

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o._destroyed).ToArray(); } }

		public static void Reset()
		{
			foreach (var g in objects.ToArray()) if (!g._destroyed && ReferenceEquals(g._transform._parent, null)) DestroyNow(g);
			objects.Clear(); behaviours.Clear(); colliders.Clear(); bodies.Clear(); coroutines.Clear();
			pendingDestroy.Clear(); contacts.Clear(); Errors.Clear();
			Input.ResetAll();
			Time.deltaTime = Time.smoothDeltaTime = 0;
			Time.time = Time.unscaledTime = Time.fixedTime = 0;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			fixedAccum = 0; inEndOfFrame = false;
		}

		public static void Run(float seconds) { Step(Math.Max(1, (int)Math.Ceiling(seconds / FrameSeconds - 1e-4))); }

		public static void Step(int frames = 1)
		{
			for (int f = 0; f < frames; f++) Frame();
		}

		static void Frame()
		{
			Time.frameCount++;
			// deltaTime is always exactly FrameSeconds times timeScale, 1/60 s at scale 1, while
			// Unity measures the real time between frames. With fixedDeltaTime 0.02, most frames
			// get one FixedUpdate but the first gets none, since 0.0167 is below 0.02.
			Time.deltaTime = FrameSeconds * Time.timeScale;
			Time.smoothDeltaTime = Time.smoothDeltaTime * 0.8f + Time.deltaTime * 0.2f;
			if (Time.frameCount == 1) Time.smoothDeltaTime = Time.deltaTime;
			Time.time += Time.deltaTime;
			Time.unscaledTime += FrameSeconds;
			Input.BeginFrame();

			var snap = behaviours.ToArray();
			foreach (var b in snap)
				if (!b._started && b._awoken && b.isActiveAndEnabled) { b._started = true; Message(b, "Start"); }

			fixedAccum += Time.deltaTime;
			float dt = Time.deltaTime;
			while (fixedAccum >= Time.fixedDeltaTime)
			{
				fixedAccum -= Time.fixedDeltaTime;
				Time.fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (var b in snap) if (b._started && b.isActiveAndEnabled) Message(b, "FixedUpdate");
				foreach (var rb in bodies.ToArray()) rb.Integrate(Time.fixedDeltaTime);
				Time.deltaTime = dt;
				RunCoroutines(c => c.wait is WaitForFixedUpdate);
			}

			foreach (var b in snap) if (b._started && b.isActiveAndEnabled) Message(b, "Update");
			RunCoroutines(c => !(c.wait is WaitForEndOfFrame) && !(c.wait is WaitForFixedUpdate));
			foreach (var b in snap) if (b._started && b.isActiveAndEnabled) Message(b, "LateUpdate");
			// OnGUI is sent once per frame here, while Unity calls it several times per frame,
			// once for each GUI event such as layout and repaint.
			foreach (var b in snap) if (b._started && b.isActiveAndEnabled) Message(b, "OnGUI");
			inEndOfFrame = true;
			RunCoroutines(c => c.wait is WaitForEndOfFrame);
			inEndOfFrame = false;
			// Trigger and collision messages come once per frame, after the end-of-frame
			// coroutines, rather than after each physics step as in Unity.
			Contacts();
			foreach (var p in pendingDestroy.ToArray())
				if (p.at <= Time.time) { pendingDestroy.Remove(p); if (Object.Alive(p.obj)) DestroyNow(p.obj); }
			Input.EndFrame();
		}

		// ---- registration, components, activation

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static Component AddComponent(GameObject g, Type t, bool wake)
		{
			if (g._destroyed) return null;
			if (t == typeof(Transform)) return g._transform;
			if (t == typeof(RectTransform) && g._transform is RectTransform) return g._transform;
			// Only the first type of each RequireComponent is added, while Unity also adds the
			// second and third types the attribute names.
			foreach (RequireComponent rq in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (rq.m_Type0 != null && g.GetComponent(rq.m_Type0) == null) AddComponent(g, rq.m_Type0, wake);
			var c = (Component)Activator.CreateInstance(t, true);
			c._go = g;
			if (c is RectTransform rt) { ReplaceTransform(g, rt); return rt; }
			g.comps.Add(c);
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			if (c is Collider col) colliders.Add(col);
			if (c is Rigidbody body) bodies.Add(body);
			if (wake && g.activeInHierarchy) Wake(c);
			return c;
		}

		static void ReplaceTransform(GameObject g, RectTransform rt)
		{
			var old = g._transform;
			rt.CopyPose(old);
			rt._parent = old._parent;
			if (!ReferenceEquals(old._parent, null)) old._parent._children[old._parent._children.IndexOf(old)] = rt;
			rt._children = old._children;
			foreach (var ch in rt._children) ch._parent = rt;
			old._children = new List<Transform>();
			old._parent = null;
			old._destroyed = true;
			g.comps[g.comps.IndexOf(old)] = rt;
			g._transform = rt;
		}

		static void Wake(Component c)
		{
			if (c is Behaviour b && !b._awoken)
			{
				b._awoken = true;
				Message(b, "Awake");
				if (b.enabled && !b._destroyed && b._go.activeInHierarchy) Message(b, "OnEnable");
			}
		}

		internal static void ActivationChanged(GameObject g, bool active)
		{
			foreach (var c in g.comps.ToArray())
			{
				if (c._destroyed || !(c is Behaviour b)) continue;
				if (active) { if (!b._awoken) Wake(b); else if (b.enabled) Message(b, "OnEnable"); }
				else if (b._awoken && b.enabled) Message(b, "OnDisable");
			}
			if (!active) coroutines.RemoveAll(co => ReferenceEquals(co.owner._go, g));
			foreach (var ch in g._transform._children.ToArray())
				if (ch._go.activeSelf) ActivationChanged(ch._go, active);
		}

		// ---- destruction

		internal static void ScheduleDestroy(Object o, float t)
		{
			pendingDestroy.Add((o, Time.time + Math.Max(0f, t)));
		}

		internal static void DestroyNow(Object o)
		{
			if (o._destroyed) return;
			if (o is GameObject g)
			{
				if (!ReferenceEquals(g._transform._parent, null)) g._transform._parent._children.Remove(g._transform);
				g._transform._parent = null;
				DestroyTree(g);
			}
			else if (o is Transform t) { Debug.LogError("Can't destroy Transform component of '" + t.name + "'."); }
			else if (o is Component c) { DestroyComponent(c); c._go.comps.Remove(c); }
			else o._destroyed = true;
		}

		static void DestroyTree(GameObject g)
		{
			bool active = g.activeInHierarchy;
			foreach (var ch in g._transform._children.ToArray()) DestroyTree(ch._go);
			foreach (var c in g.comps.ToArray())
			{
				if (c is Behaviour b && b._awoken && !c._destroyed)
				{
					if (active && b.enabled) Message(b, "OnDisable");
					Message(b, "OnDestroy");
				}
				c._destroyed = true;
				Unregister(c);
			}
			g._destroyed = true;
			objects.Remove(g);
		}

		static void DestroyComponent(Component c)
		{
			if (c is Behaviour b && b._awoken)
			{
				if (b.enabled && c._go.activeInHierarchy) Message(b, "OnDisable");
				Message(b, "OnDestroy");
			}
			c._destroyed = true;
			Unregister(c);
		}

		static void Unregister(Component c)
		{
			if (c is MonoBehaviour mb) { behaviours.Remove(mb); coroutines.RemoveAll(co => ReferenceEquals(co.owner, mb)); }
			else if (c is Collider col) colliders.Remove(col);
			else if (c is Rigidbody rb) bodies.Remove(rb);
		}

		// ---- instantiate

		internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original is GameObject og ? og : original is Component oc ? oc._go : null;
			if (srcGo == null) { var copy = original.CloneObject(); copy._destroyed = false; copy.name = original.name + "(Clone)"; return copy; }
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var root = CloneTree(srcGo, map);
			root.name = srcGo.name + "(Clone)";
			foreach (var kv in map)
				if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
			var rt = root._transform;
			if (parent != null) rt.SetParent(parent, worldSpace);
			if (pos.HasValue) rt.position = pos.Value;
			if (rot.HasValue) rt.rotation = rot.Value;
			if (root.activeInHierarchy) WakeTree(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { layer = src.layer, tag = src.tag, isStatic = src.isStatic };
			if (!src.activeSelf) g.SetActive(false);
			map[src] = g;
			if (src._transform is RectTransform srt)
			{
				var nrt = (RectTransform)AddComponent(g, typeof(RectTransform), false);
				nrt.sizeDelta = srt.sizeDelta; nrt.pivot = srt.pivot; nrt.anchorMin = srt.anchorMin; nrt.anchorMax = srt.anchorMax;
			}
			g._transform.CopyPose(src._transform);
			map[src._transform] = g._transform;
			foreach (var c in src.comps)
			{
				if (c is Transform || c._destroyed) continue;
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc._go = g;
				g.comps.Add(nc);
				if (nc is MonoBehaviour mb) behaviours.Add(mb);
				if (nc is Collider col) colliders.Add(col);
				if (nc is Rigidbody body) bodies.Add(body);
				if (c is Behaviour b && !b.enabled) ((Behaviour)nc).enabled = false;
				map[c] = nc;
			}
			foreach (var ch in src._transform._children)
			{
				var cg = CloneTree(ch._go, map);
				cg._transform._parent = g._transform;
				g._transform._children.Add(cg._transform);
			}
			return g;
		}

		static void WakeTree(GameObject g)
		{
			foreach (var c in g.comps.ToArray()) if (!c._destroyed) Wake(c);
			foreach (var ch in g._transform._children.ToArray()) if (ch._go.activeSelf) WakeTree(ch._go);
		}

		static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (var t = src.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Delegates would still call into the original; like the engine, the copy keeps its own.
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					// Every instance field declared below the engine base classes is copied here,
					// private and NonSerialized ones included. Unity copies only serialized fields
					// and leaves the rest at their initial values. Also, references to objects
					// other than engine objects, arrays and List<T> are shared with the original
					// here, whereas Unity gives the copy its own instances of serializable
					// classes.
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array a && !a.GetType().GetElementType().IsValueType)
			{
				var c = (Array)a.Clone();
				for (int i = 0; i < c.Length; i++) c.SetValue(Remap(c.GetValue(i), map), i);
				return c;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var c = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) c.Add(Remap(e, map));
				return c;
			}
			return v;
		}

		// ---- messages

		static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (methodCache.TryGetValue(key, out var m)) return m;
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == argCount && !mi.ContainsGenericParameters) { m = mi; break; }
				if (m != null) break;
			}
			methodCache[key] = m;
			return m;
		}

		internal static bool Message(Component target, string name, object arg = null, bool withArg = false)
		{
			if (target._destroyed) return false;
			var m = FindMethod(target.GetType(), name, withArg ? 1 : 0);
			if (m == null && withArg) m = FindMethod(target.GetType(), name, 0);
			if (m == null) return false;
			Invoke(target, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
			return true;
		}

		static void Invoke(Component target, MethodInfo m, object[] args)
		{
			try
			{
				var r = m.Invoke(target, args);
				if (r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex) { Fail(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { Fail(ex); }
		}

		static void Fail(Exception e) { Errors.Add(e); Debug.LogException(e); }

		internal static bool Send(GameObject g, string name, object value)
		{
			bool any = false;
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour && Message(c, name, value, value != null)) any = true;
			return any;
		}

		// ---- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (owner._destroyed || !owner._go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (true)
			{
				if (c.stack.Count == 0) { c.done = true; coroutines.Remove(c); return; }
				var e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Fail(ex); c.done = true; coroutines.Remove(c); return; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = e.Current;
				if (y is WWW www) { c.wait = www; return; }
				if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
				c.wait = y;
				c.waitFrame = Time.frameCount + 1;
				if (y is WaitForSeconds ws) c.waitUntil = Time.time + ws.seconds;
				else if (y is WaitForEndOfFrame) c.waitFrame = inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			switch (c.wait)
			{
				case WWW w: w.WaitForCompletion(); return true;
				case WaitForSeconds _: return Time.frameCount >= c.waitFrame && Time.time >= c.waitUntil;
				case Coroutine other: return other.done;
				default: return Time.frameCount >= c.waitFrame;
			}
		}

		static void RunCoroutines(Func<Coroutine, bool> phase)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done || !phase(c)) continue;
				if (c.owner._destroyed || !c.owner._go.activeInHierarchy) { coroutines.Remove(c); continue; }
				if (Ready(c)) Advance(c);
			}
		}

		// ---- trigger and collision messages from overlapping world bounds

		static void Contacts()
		{
			var live = new List<(Collider c, Bounds b)>();
			foreach (var c in colliders)
				if (!c._destroyed && c.enabled && c._go.activeInHierarchy) live.Add((c, c.bounds));
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					var a = live[i].c; var b = live[j].c;
					// Colliders on one object or on a parent and its child are one body.
					if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)) continue;
					// Overlap is tested on world bounding boxes, so colliders whose boxes touch
					// but whose shapes do not still count. No Rigidbody is needed on either
					// collider here, unlike Unity, which tests the real shapes and needs a
					// Rigidbody on at least one of the pair.
					if (!live[i].b.Intersects(live[j].b)) continue;
					var key = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
					now.Add(key);
				}
			var prev = contacts;
			contacts = now;
			// Only Enter and Exit messages are sent, while Unity also sends Stay messages on each
			// step that the pair keeps touching.
			foreach (var p in now)
			{
				if (prev.Contains(p)) continue;
				var (a, b) = p;
				if (a.isTrigger || b.isTrigger) { Send(a._go, "OnTriggerEnter", b); Send(b._go, "OnTriggerEnter", a); }
				else { Send(a._go, "OnCollisionEnter", new Collision()); Send(b._go, "OnCollisionEnter", new Collision()); }
			}
			foreach (var p in prev)
			{
				if (now.Contains(p)) continue;
				var (a, b) = p;
				if (!a.isActiveCollider || !b.isActiveCollider) continue;
				if (a.isTrigger || b.isTrigger) { Send(a._go, "OnTriggerExit", b); Send(b._go, "OnTriggerExit", a); }
				else { Send(a._go, "OnCollisionExit", new Collision()); Send(b._go, "OnCollisionExit", new Collision()); }
			}
		}
	}
}
