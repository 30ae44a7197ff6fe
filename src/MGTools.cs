using UnityEngine;

public class MGTools
{
	/// <summary>
	/// Puts the transform and everything below it on the named layer.
	/// </summary>
	public static void recursiveLayerChange(Transform inTransform, string inLayerName)
	{
		inTransform.gameObject.layer = LayerMask.NameToLayer(inLayerName);
		for (int i = 0; i < inTransform.childCount; i++)
		{
			recursiveLayerChange(inTransform.GetChild(i), inLayerName);
		}
	}
}
