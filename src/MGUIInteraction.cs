/*
 * Carries one pointer interaction's data: the touch, its phases, position and movement, the hit
 * collider, and the callback and values to pass on.
 */
using System;
using UnityEngine;
public class MGUIInteraction
{
	public int touchID = -1;
	public string methodInvoke = string.Empty;
	public interactionPhase currentPhase;
	public interactionPhase triggerPhase;
	public bool canFallThrough;
	public MonoBehaviour sourceObject;
	public Action<MGUIInteraction> methodCall;
	public int intVal;
	public string stringVal = string.Empty;
	public MGBaseObject parentObj;
	public Vector3 touchPosition;
	public Vector3 deltaTouchPosition;
	public BoxCollider collider;

	/// <summary>
	/// The "Outside" phases are counterparts of down, up and move.
	/// </summary>
	public enum interactionPhase { none = 0, down = 1, downOutside = 2, up = 3, upOutside = 4, move = 5, moveOutside = 6, all = 7 }
}
