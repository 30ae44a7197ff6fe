/*
 * Sets this level's tuning on init: start and end values for speed, grip and slowdown go into
 * shared engine statics, together with the level's leaderboard, music, sun strength, coin spawn
 * threshold and coin prefab.
 */
using UnityEngine;

public class GE_China : GE_BaseGameLevel {

	protected override void subInit()
    {
        // Scores go to the best_forest leaderboard entry.
        leaderboardID = Data.leaderboard.best_forest;

        GE_GameEngine.speed_begin = 80.0f;
        GE_GameEngine.grip_begin = 0.25f;
        GE_GameEngine.slowdown_begin = 0.1f;

        GE_GameEngine.speed_end = 145.0f;
        GE_GameEngine.grip_end = 0.3f;
        GE_GameEngine.slowdown_end = 0.1f;

        _sunMultiplier = 0.3f;

        _minTrackPiecesForCoinSpawns = 2;

        GE_GameEngine.instance.ResetCameraToDefaultHeight();

        _cleanupBackStep = 4;

        musicID = "td_forestloop";

    }

	public override void buildTrackSegments()
    {
        base.buildTrackSegments();
    }

    protected override Transform GetCoinPrefab()
    {
        return GE_Assets.instance.coinChina;
    }

   
}
