/*
 * Holds per-frame timing values, refreshed by calling handleTime once each frame. The smoothed
 * delta is capped at about 0.1 s. From it comes deltaP, where 1 means one 60 FPS frame, plus
 * fractions of deltaP capped at 1. A UI set is derived the same way from Time.deltaTime. FPS is
 * averaged over 0.5 s intervals.
 */
using UnityEngine;

public class MGTime
{
    public static float deltaTime			= 0.016f;
    public static float deltaTimeUnscaled	= 0.016f;
    public static float deltaP				= 0.016f;
    public static float delta50 			= 0.016f;
    public static float delta25 			= 0.016f;
    public static float delta20 			= 0.016f;
    public static float delta10 			= 0.016f;
    public static float deltaTimeUI 		= 0.016f;
    public static float deltaPUI 			= 0.016f;
    public static float delta25UI 			= 0.016f;
    public static float delta10UI 			= 0.016f;

    //textUI
    private static float accum				= 0; // FPS accumulated over the interval
    private static int frames				= 0; // Frames drawn over the interval
    private static float timeleft; // Left time for current interval
    private static float updateInterval		= 0.5f;
    public static float fps					{ get; private set; }
    public static string fpsToIntString		{ get { return string.Format("{0:F0} FPS",fps); } }
    public static string fpsToFloatString	{ get { return string.Format("{0:F2} FPS",fps); } }

    public static void Init()
    {
    }

    public static void handleTime()
    {
        float fpsMax = 6;
        deltaTime = Time.smoothDeltaTime;

        // The cap is 0.01666 × 6 ≈ 0.1 s, so a long stall behaves like about six 60 FPS frames.
        if (deltaTime > 0.01666f * fpsMax)
        {
            deltaTime = 0.01666f * fpsMax;
        }

        if (Time.timeScale > 0)
        {
            // timeScale cancels out, leaving deltaTime × 60; 0.0333 s gives about 2.
            deltaP = deltaTime * Time.timeScale / (1f * (Time.timeScale) / 60f);
            deltaTimeUnscaled = deltaTime / Time.timeScale;
        }
        else
        {
            deltaP = 0f;
            // When paused, the frame length is assumed from the target frame rate, or 60 when none
            // is set.
            deltaTimeUnscaled = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
        }

        // Capping at 1 stops these step factors from overshooting; deltaP 6 gives delta25 1.5,
        // capped to 1.
        delta50 = 0.5f * deltaP;
        if (delta50 > 1) delta50 = 1;
        delta25 = 0.25f * deltaP;
        if (delta25 > 1) delta25 = 1;
        delta20 = 0.2f * deltaP;
        if (delta20 > 1) delta20 = 1;
        delta10 = 0.1f * deltaP;
        if (delta10 > 1) delta10 = 1;

        deltaTimeUI = Time.deltaTime;
        if (deltaTimeUI > 0.01666f * fpsMax)
        {
            deltaTimeUI = 0.01666f * fpsMax;
        }
        deltaPUI = deltaTimeUI / 0.016666668f;
        delta25UI = 0.25f * deltaPUI;
        delta10UI = 0.1f * deltaPUI;

        // delta10UI needs no cap, since the clamp keeps deltaPUI near 6 or less, giving about 0.6.
        if (delta25UI > 1) delta25UI = 1;

        timeleft -= deltaTime;
        // With timeScale 1, a 0.02 s frame adds 50, so fps is the mean of these per-frame rates.
        accum += Time.timeScale / deltaTime;
        ++frames;

        // Interval ended - update fps and start new interval
        if (timeleft <= 0.0) {
            fps = accum/frames;
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
