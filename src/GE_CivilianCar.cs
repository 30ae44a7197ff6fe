/*
 * Drives a civilian car forward along its own facing while the player's car is inside a window
 * around it. Movement stops while paused, during replay, or when there is no active car, and
 * isDriving then keeps its previous value.
 */
using UnityEngine;

public class GE_CivilianCar : MonoBehaviour {

    public float speed = 6;
    bool isDriving = false;

    Vector3 startingScale;

	// Use this for initialization
	void Start () {
        startingScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {

        if (GE_GameEngine.instance.activeCar != null && GE_GameEngine.instance._currentMode != ENGINE_MODE.replay && !GE_GameEngine.instance.isPaused)
        {
            float relativeDis = transform.position.z - GE_GameEngine.instance.activeCar.z;
            // relativeDis is this car's z minus the player's z. Example: 100 ahead moves at 0.75
            // speed, 30 ahead moves at full speed, and 160 ahead or 30 behind stops the car and
            // clears isDriving.
            if (relativeDis < 150 && relativeDis > -21)
            {
                if (relativeDis < 50)
                {
                    transform.position += transform.forward * speed * MGTime.deltaTime;
                }
                else
                {
                    transform.position += transform.forward * speed * 0.75f * MGTime.deltaTime;
                }
                isDriving = true;
       }
            else
            {
                isDriving = false;
            }
        }
        else if(GE_GameEngine.instance._currentMode == ENGINE_MODE.replay)
        {
        }
	}
}
