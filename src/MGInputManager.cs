using UnityEngine;

/// <summary>
/// Designed to be a bottleneck point for all InputManager usage, to make it easy to plug in 
/// new input systems later
/// </summary>
public class MGInputManager : MonoBehaviour {
	
	/// <summary>
	/// Static flags, one per controller, shared by every scene and instance.
	/// </summary>
	public static bool controller_1_claimed		= false; //if true, game medial wants only 1st touch output
	public static bool controller_2_claimed		= false;
	public static bool controller_3_claimed		= false;
	public static bool controller_4_claimed		= false;

	/// <summary>
	/// Axis names are built by concatenating the prefix and suffix, so prefix "P1_" with "H" reads
	/// the axis "P1_H" from the Input Manager. Z is always zero.
	/// </summary>
	public static Vector3 getStickVector(string inputPrefix, string inputNameH, string inputNameV){
		return new Vector3 (Input.GetAxis (inputPrefix + inputNameH), Input.GetAxis (inputPrefix + inputNameV), 0);
	}

	/// <summary>
	/// Gets the stick radians.
	/// </summary>
	/// <param name="inputPrefix">Input prefix.</param>
	/// <param name="inputNameH">Input name horizontal.</param>
	/// <param name="inputNameV">Input name vertical.</param>
	public static float getStickRadians(string inputPrefix, string inputNameH, string inputNameV){
		// Measured from the origin, so the result is the angle of the raw axis pair and ignores
		// its magnitude.
		Vector3 vec = new Vector3 (Input.GetAxis (inputPrefix + inputNameH), Input.GetAxis (inputPrefix + inputNameV), 0);
		return MathLib.getXYVec3DiffRadians (Vector3.zero, vec);
	}
}
