// Stand-in for the game engine's colliders and bodies (UnityEngine Collider, BoxCollider, SphereCollider, Collision, Rigidbody): world bounds only, overlaps turned into trigger/collision messages by EngineLoop; headless, for this project's build, start and tests.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126 }

	internal static class Geo
	{
		// The world-space box around a local box (center, size) of transform t.
		public static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
		{
			Vector3 e = size * 0.5f;
			Vector3 first = t.TransformPoint(center - e);
			var b = new Bounds(first, Vector3.zero);
			for (int i = 1; i < 8; i++)
				b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
			return b;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Material sharedMaterial;
		internal bool isActiveCollider { get { return !_destroyed && enabled && _go.activeInHierarchy; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return Geo.WorldBounds(transform, center, size); } }
	}

	public sealed class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
				return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r) * 2f);
			}
		}
	}

	public sealed class CapsuleCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		public override Bounds bounds
		{
			get
			{
				Vector3 size = new Vector3(radius * 2, radius * 2, radius * 2);
				size[direction] = Math.Max(height, radius * 2);
				return Geo.WorldBounds(transform, center, size);
			}
		}
	}

	public sealed class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		public bool convex;
		public override Bounds bounds
		{
			get
			{
				Mesh m = sharedMesh ?? GetComponent<MeshFilter>()?.sharedMesh;
				return m == null ? base.bounds : Geo.WorldBounds(transform, m.bounds.center, m.bounds.size);
			}
		}
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collision(Collider other, Collider self)
		{
			collider = other;
			Vector3 p = self.bounds.ClosestPoint(other.bounds.center);
			contacts = new[] { new ContactPoint { point = p, normal = (self.bounds.center - other.bounds.center).normalized, thisCollider = self, otherCollider = other } };
			var a = self.attachedRigidbody; var b = other.attachedRigidbody;
			relativeVelocity = (b != null ? b.velocity : Vector3.zero) - (a != null ? a.velocity : Vector3.zero);
		}
		public readonly Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public readonly ContactPoint[] contacts;
		public readonly Vector3 relativeVelocity;
	}

	// A plain body: forces change velocity, velocity moves the body each fixed step. No solver and no ground, so gravity is
	// not applied (a body would fall for ever); useGravity is kept as state.
	public sealed class Rigidbody : Component
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic, detectCollisions = true, freezeRotation;
		public RigidbodyConstraints constraints;
		public Vector3 centerOfMass;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		bool sleeping;
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
		{
			sleeping = false;
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Force: velocity += f * dt / mass; break;
				case ForceMode.Acceleration: velocity += f * dt; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
		public void AddRelativeForce(Vector3 f, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(f), mode); }
		public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) { angularVelocity += mode == ForceMode.Impulse || mode == ForceMode.VelocityChange ? t / (mode == ForceMode.Impulse ? mass : 1f) : t * Time.fixedDeltaTime / (mode == ForceMode.Force ? mass : 1f); }
		public void AddExplosionForce(float force, Vector3 pos, float radius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 d = transform.position - pos;
			float dist = d.magnitude;
			if (radius > 0 && dist > radius) return;
			float k = radius > 0 ? 1f - dist / radius : 1f;
			Vector3 dir = (dist > 1e-5f ? d / dist : Vector3.up) + Vector3.up * upwardsModifier;
			AddForce(dir.normalized * force * k, mode);
		}
		public void Sleep() { sleeping = true; velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { sleeping = false; }
		public bool IsSleeping() { return sleeping; }

		internal void Integrate(float dt)
		{
			if (_destroyed || isKinematic || sleeping || !_go.activeInHierarchy) return;
			if (drag > 0) velocity *= Math.Max(0f, 1f - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position += velocity * dt;
			if (!freezeRotation && (constraints & RigidbodyConstraints.FreezeRotation) == 0 && angularVelocity.sqrMagnitude > 0)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}
}
