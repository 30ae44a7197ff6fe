using UnityEngine;

/// <summary>
/// A sprite that waits introTime seconds, then eases in to restPosition.
/// </summary>
public class HorizontalSlamItemItem
{
	public MGBaseObject obj;
	public Vector3 restPosition;
	public float introTime = 0f;
	public bool didPlaySound = false;
}
