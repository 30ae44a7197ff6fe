/*
 * Makes the parent ragdoll explode on any collision that happens more than one second after this
 * component awoke.
 */
using UnityEngine;

public class GE_RagdollCollisionListener : MonoBehaviour {

    private GE_Ragdoll ragdoll;

	private float startTime = -1f;

	void Awake () {
		startTime = Time.time;
		ragdoll = transform.root.GetComponentInParent<GE_Ragdoll> ();
	}

	void OnCollisionEnter(Collision other){

		if (Time.time - startTime > 1f){
			ragdoll.Explode();
		}
	}
}
