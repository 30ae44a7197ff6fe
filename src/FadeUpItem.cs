using UnityEngine;

/// <summary>
/// One item of a screen's reveal: a sprite (obj) or a text field (tf) that fades up to alphaMax,
/// slides from offsetPosition back to spawnPosition and flashes its exposure.
/// </summary>
public class FadeUpItem
{
	public MGBaseObject obj;
	public MGTextField tf;
	public Color currentColor = Color.white;
	public Material materialInstance;

	public float fadeLevel = 0f;
	public float fadeStep = 0.5f;
	public float alphaMax = 1f;

	public float exposure = 0f;
	public float exposureMax = 1f;
	public float exposureTimer = 0f;

	public bool didSetSpawnPosition = false;
	public Vector3 spawnPosition;
	public Vector3 offsetPosition;
	public float offsetCorrectionProgress = 0f;
	public float offsetCorrectionSpeed = 0.2f;
	public bool doneCorrecting = false;

	public bool didPlaySound = false;
}
