// Stand-in for the game engine's colliders and bodies (UnityEngine Collider, BoxCollider, Collision, Rigidbody): world bounds only, overlaps turned into trigger/collision messages by EngineLoop; headless, for this project's build, start and tests.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112 }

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
		internal bool isActiveCollider { get { return !_destroyed && enabled && _go.activeInHierarchy; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return Geo.WorldBounds(transform, center, size); } }
	}

	public class Collision { }

	// A plain body: forces change velocity, velocity moves the body each fixed step. No solver and no ground, so gravity is
	// not applied (a body would fall for ever).
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag;
		public bool isKinematic, freezeRotation;
		public RigidbodyConstraints constraints;
		bool sleeping;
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
