using UnityEngine;

/// <summary>
/// Angles in radians, measured anticlockwise from the positive x axis.
/// </summary>
public class MathLib
{
	public static float R90 = Mathf.PI * 0.5f;
	public static float R180 = Mathf.PI;

	/// <summary>
	/// A random value split either side of zero, from -1 to 1, drawn anew on every read.
	/// </summary>
	public static float rsplit
	{
		get { return Random.value * 2f - 1f; }
	}

	public static float degreesToRadians(float inDegrees)
	{
		return inDegrees * Mathf.Deg2Rad;
	}

	public static float getDistance(float x1, float y1, float x2, float y2)
	{
		float dx = x2 - x1;
		float dy = y2 - y1;
		return Mathf.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>
	/// The angle of the line from the first point to the second.
	/// </summary>
	public static float getRadians(float x1, float y1, float x2, float y2)
	{
		return Mathf.Atan2(y2 - y1, x2 - x1);
	}

	public static float getXYVec3DiffRadians(Vector3 from, Vector3 to)
	{
		return getRadians(from.x, from.y, to.x, to.y);
	}

	public static Vector2 radiansToVector(float inRadians, float inLength)
	{
		return new Vector2(Mathf.Cos(inRadians) * inLength, Mathf.Sin(inRadians) * inLength);
	}
}
