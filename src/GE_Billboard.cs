/*
 * Each late update, turns the object to match only the game camera's yaw, keeping it upright while
 * facing the view.
 */
using UnityEngine;

public class GE_Billboard : MonoBehaviour {

    void LateUpdate()
    {

        // Skipped until the engine instance and its camera exist, so the object keeps its last
        // rotation until then.
        if (GE_GameEngine.instance != null && GE_GameEngine.instance.gameCamera != null)
        {
            Vector3 rot = new Vector3(0.0f, GE_GameEngine.instance.gameCamera.transform.localEulerAngles.y, 0.0f);
            transform.localEulerAngles = rot;
            
        }

    }
}
