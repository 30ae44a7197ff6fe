// Stand-in for the game engine's transform hierarchy (UnityEngine Transform, RectTransform); headless, for this project's build, start and tests.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { Self }

	public class Transform : Component, IEnumerable
	{
		internal Vector3 _lp;
		internal Quaternion _lr = Quaternion.identity;
		internal Vector3 _ls = Vector3.one;
		internal Transform _parent;
		internal List<Transform> _children = new List<Transform>();

		internal void CopyPose(Transform o) { _lp = o._lp; _lr = o._lr; _ls = o._ls; }

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (!Alive(p)) p = null;
			if (ReferenceEquals(p, _parent)) return;
			for (var a = p; a != null; a = a._parent) if (ReferenceEquals(a, this)) { Debug.LogError("Cannot make a transform a child of itself"); return; }
			Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
			bool was = _go.activeInHierarchy;
			if (!ReferenceEquals(_parent, null)) _parent._children.Remove(this);
			_parent = p;
			if (p != null) p._children.Add(this);
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				localScale = p == null ? ws : Div(ws, p.lossyScale);
			}
			bool now = _go.activeInHierarchy;
			if (was != now) EngineLoop.ActivationChanged(_go, now);
		}
		static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(b.x != 0 ? a.x / b.x : 0, b.y != 0 ? a.y / b.y : 0, b.z != 0 ? a.z / b.z : 0); }

		public Vector3 localPosition { get { return _lp; } set { _lp = value; } }
		public Quaternion localRotation { get { return _lr; } set { _lr = value.normalized; } }
		public Vector3 localScale { get { return _ls; } set { _ls = value; } }
		public Vector3 localEulerAngles { get { return _lr.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 position
		{
			get { return ReferenceEquals(_parent, null) ? _lp : _parent.TransformPoint(_lp); }
			set { localPosition = ReferenceEquals(_parent, null) ? value : _parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return ReferenceEquals(_parent, null) ? _lr : _parent.rotation * _lr; }
			set { localRotation = ReferenceEquals(_parent, null) ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 lossyScale { get { return ReferenceEquals(_parent, null) ? _ls : Vector3.Scale(_parent.lossyScale, _ls); } }

		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = _lr * Vector3.Scale(_ls, p) + _lp;
			return ReferenceEquals(_parent, null) ? v : _parent.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 w)
		{
			if (!ReferenceEquals(_parent, null)) w = _parent.InverseTransformPoint(w);
			return Div(Quaternion.Inverse(_lr) * (w - _lp), _ls);
		}

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = _lr * q; else rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 p) { LookAt(p, Vector3.up); }
		public void LookAt(Vector3 p, Vector3 worldUp) { Vector3 d = p - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp); }

		public Transform root { get { var t = this; while (!ReferenceEquals(t._parent, null)) t = t._parent; return t; } }
		public int childCount { get { return _children.Count; } }
		public Transform GetChild(int i) { return _children[i]; }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (ReferenceEquals(t, p)) return true; return false; }
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		/// <summary>
		/// Here this is just the local x and y, whatever the anchors, pivot and sizeDelta. The
		/// engine measures it from the anchor reference point.
		/// </summary>
		public Vector2 anchoredPosition { get { return new Vector2(_lp.x, _lp.y); } set { localPosition = new Vector3(value.x, value.y, _lp.z); } }
	}
}
