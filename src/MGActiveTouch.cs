using UnityEngine;

// designed to only be created by InputManager
public class MGActiveTouch : MonoBehaviour {

	public float x;
	public float y;
	/// <summary>
	/// The input code never reads this flag.
	/// </summary>
	public bool engagedWithInputControl; // a convenience boolean variable, use it at your discretion.


}
