using UnityEngine;

public class MGMeshUtil
{
	/// <summary>
	/// Sets every vertex colour of the object's mesh, and with includeChildren those of the meshes
	/// below it too. useSharedMesh writes the shared mesh instead of the filter's own instance.
	/// </summary>
	public static void setMeshColor(MGBaseObject inObj, Color inColor, bool includeChildren = false, bool useSharedMesh = false)
	{
		if (includeChildren)
		{
			foreach (MeshFilter mf in inObj.GetComponentsInChildren<MeshFilter>(true))
			{
				setMeshColor(mf, inColor, false, useSharedMesh);
			}
		}
		else
		{
			setMeshColor(inObj.GetComponent<MeshFilter>(), inColor, false, useSharedMesh);
		}
	}

	public static void setMeshColor(MeshFilter inMeshFilter, Color inColor, bool includeChildren = false, bool useSharedMesh = false)
	{
		if (inMeshFilter == null)
		{
			return;
		}
		if (includeChildren)
		{
			foreach (MeshFilter mf in inMeshFilter.GetComponentsInChildren<MeshFilter>(true))
			{
				setMeshColor(mf, inColor, false, useSharedMesh);
			}
			return;
		}
		Mesh m = useSharedMesh ? inMeshFilter.sharedMesh : inMeshFilter.mesh;
		if (m == null)
		{
			return;
		}
		Color[] colors = new Color[m.vertices.Length];
		for (int i = 0; i < colors.Length; i++)
		{
			colors[i] = inColor;
		}
		m.colors = colors;
	}
}
