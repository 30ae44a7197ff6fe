using UnityEngine;

/// <summary>
/// Marks a car's invisible collider, the one that meets the track during a run. Screens that show
/// a car as a picture remove it from their copy.
/// </summary>
public class GE_InvisCollider : MonoBehaviour {
}
