using UnityEngine;

public class GE_ConstantRotation : MonoBehaviour {

    public float _speed = 5;
    float _startingY;
    float _time;

	// Use this for initialization
	void Start () {
        _startingY = transform.localRotation.eulerAngles.y;
	}
	
	// Update is called once per frame
	void Update () {
        // Elapsed time accumulates, and the yaw is set absolutely from the starting angle each
        // frame, overwriting any other yaw change.
        _time += MGTime.delta25;
        float amount = _startingY + _time * _speed;
        transform.localRotation = Quaternion.Euler(transform.localRotation.eulerAngles.x, amount, transform.localRotation.eulerAngles.z);
	}
}
