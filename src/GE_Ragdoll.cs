using UnityEngine;

/// <summary>
/// A figure made of rigid bodies that stands still until something hits it hard enough, then flies
/// apart. GE_RagdollCollisionListener on its parts calls Explode.
/// </summary>
public class GE_Ragdoll : MonoBehaviour {

	public float explodeForce = 10f;
	public float upForce = 5f;

	bool _didExplode = false;

	/// <summary>
	/// Throws every body of the ragdoll away from its centre and upwards. Only the first call
	/// does anything.
	/// </summary>
	public void Explode () {

		if ( _didExplode ) return;
		_didExplode = true;

		foreach ( Rigidbody body in GetComponentsInChildren<Rigidbody>() ) {
			body.isKinematic = false;
			Vector3 away = body.transform.position - transform.position;
			away.y = 0;
			body.AddForce( away.normalized * explodeForce + Vector3.up * upForce, ForceMode.Impulse );
		}
	}
}
