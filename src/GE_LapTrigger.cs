/*
 * Sets a flag when a car-layer object enters this trigger; any collider leaving the trigger, or
 * another script, clears it again.
 */
using UnityEngine;

public class GE_LapTrigger : MGBaseObject {

	[HideInInspector] public bool crossedLap = false;
	
	void Awake () 
	{
		crossedLap = false;
	}
	
	void OnTriggerEnter (Collider collider) 
	{
		if (!crossedLap && collider.gameObject.layer == LayerMask.NameToLayer("car"))
		{
			crossedLap = true;
		}
	}
	
	void OnTriggerExit (Collider collider) 
	{
		crossedLap = false;
	}
}
