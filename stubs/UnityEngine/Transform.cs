// Stand-in for the game engine's transform hierarchy (UnityEngine Transform, RectTransform); headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Vector3 _lp;
		internal Quaternion _lr = Quaternion.identity;
		internal Vector3 _ls = Vector3.one;
		internal Transform _parent;
		internal List<Transform> _children = new List<Transform>();
		public bool hasChanged = true;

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

		public Vector3 localPosition { get { return _lp; } set { _lp = value; hasChanged = true; } }
		public Quaternion localRotation { get { return _lr; } set { _lr = value.normalized; hasChanged = true; } }
		public Vector3 localScale { get { return _ls; } set { _ls = value; hasChanged = true; } }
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
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return ReferenceEquals(_parent, null) ? _ls : Vector3.Scale(_parent.lossyScale, _ls); } }
		public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }

		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = _lr * Vector3.Scale(_ls, p) + _lp;
			return ReferenceEquals(_parent, null) ? v : _parent.TransformPoint(v);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 w)
		{
			if (!ReferenceEquals(_parent, null)) w = _parent.InverseTransformPoint(w);
			return Div(Quaternion.Inverse(_lr) * (w - _lp), _ls);
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformVector(Vector3 v) { Vector3 r = _lr * Vector3.Scale(_ls, v); return ReferenceEquals(_parent, null) ? r : _parent.TransformVector(r); }
		public Vector3 InverseTransformVector(Vector3 v) { if (!ReferenceEquals(_parent, null)) v = _parent.InverseTransformVector(v); return Div(Quaternion.Inverse(_lr) * v, _ls); }
		public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, lossyScale); } }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(Vector3 t, Transform relativeTo) { position += relativeTo != null ? relativeTo.TransformDirection(t) : t; }
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = _lr * q; else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = _lr * q; else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 p) { LookAt(p, Vector3.up); }
		public void LookAt(Vector3 p, Vector3 worldUp) { Vector3 d = p - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp); }

		public Transform root { get { var t = this; while (!ReferenceEquals(t._parent, null)) t = t._parent; return t; } }
		public int childCount { get { return _children.Count; } }
		public Transform GetChild(int i) { return _children[i]; }
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				Transform next = null;
				foreach (var c in t._children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public void DetachChildren() { foreach (var c in _children.ToArray()) c.SetParent(null, true); }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (ReferenceEquals(t, p)) return true; return false; }
		public int GetSiblingIndex() { return ReferenceEquals(_parent, null) ? 0 : _parent._children.IndexOf(this); }
		public void SetSiblingIndex(int i) { if (ReferenceEquals(_parent, null)) return; _parent._children.Remove(this); _parent._children.Insert(Math.Max(0, Math.Min(i, _parent._children.Count)), this); }
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}

	public sealed class RectTransform : Transform
	{
		public enum Axis { Horizontal, Vertical }
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		public Vector2 anchoredPosition { get { return new Vector2(_lp.x, _lp.y); } set { localPosition = new Vector3(value.x, value.y, _lp.z); } }
		public Vector3 anchoredPosition3D { get { return _lp; } set { localPosition = value; } }
		public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
		public void SetSizeWithCurrentAnchors(Axis axis, float size) { if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size; }
	}
}
