using UnityEngine;

public class GE_UpDown : MonoBehaviour {
    private float stin;
    public float spd = 5.2f;
    public float height = 22f;
    float startingY;

	// Use this for initialization
	void Start () {
        startingY = transform.localPosition.y;
	
	}
	
	// Update is called once per frame
	public void Update () {
        transform.localPosition = new Vector3(transform.localPosition.x, startingY + height * stin, transform.localPosition.z);
        // The sine is computed after the position is applied, so the motion runs a frame behind.
        // It uses real time, so it keeps bobbing when game time stops.
        stin = Mathf.Sin(Time.realtimeSinceStartup * spd);
	}
}
