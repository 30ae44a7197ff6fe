/*
 * Configures the retro beach level: start and end values for speed, grip and slowdown, far clip
 * distances, music and camera height. It supplies fixed transforms for the first track pieces and
 * keeps a beach object trailing the player car along x.
 */
using UnityEngine;

public class GE_Retro : GE_BaseGameLevel {

    public Transform beach;
    public Transform startTrackPiece;

    protected override void subInit()
    {
        leaderboardID = Data.leaderboard.best_retro;
        GE_GameEngine.speed_begin = 90;
        GE_GameEngine.grip_begin = 0.25f;
        GE_GameEngine.slowdown_begin = 0.1f;
        GE_GameEngine.speed_end = 185;
        GE_GameEngine.grip_end = 0.3f;
        GE_GameEngine.slowdown_end = 0.1f;
        farClipPlaneHigh = 900;
        farClipPlaneMed = 500;
        farClipPlaneLow = 210;
        _sunMultiplier = 0.7f;
        _minTrackPiecesForCoinSpawns = 2;
        _cleanupBackStep = 4;
        musicID = "td_beachloop";

        GE_GameEngine.instance.gameplayCameraHeight = 4.75f;
    }

    protected override Transform getTrackPieceTransform()
    {
        // With no pieces placed yet the front cap is returned, and with one piece the start piece.
        // From two pieces on, the base class chooses.
        if (_trackPieces.Count == 1)
        {
            return startTrackPiece;
        }
        else if (_trackPieces.Count == 0)
        {
            return frontCapTransform;
        }

        return base.getTrackPieceTransform();
    }

    public override void Update()
    {
        base.Update();

        // The beach only follows once the car has passed z 0.
        if (beach != null && GE_GameEngine.instance.activeCar != null && GE_GameEngine.instance.activeCar.z > 0)
        {
            // Places the beach 75 units toward negative x from the car and 1.3 above the big
            // ground, at the ground's z.
            beach.position = new Vector3(GE_GameEngine.instance.activeCar.transform.position.x - 75, _bigGround.transform.position.y+1.3f, _bigGround.transform.position.z);
        }
    }
}
