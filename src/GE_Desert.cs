/*
 * Configures the desert level on init: speed, grip and slowdown ranges in shared engine statics,
 * sun strength, coin spawn threshold, cleanup step, leaderboard and music.
 */
using UnityEngine;

public class GE_Desert : GE_BaseGameLevel {
	
	protected override void subInit()
    {
        leaderboardID = Data.leaderboard.best_desert;

        GE_GameEngine.speed_begin = 96.0f;
        GE_GameEngine.grip_begin = 0.26f;
        GE_GameEngine.slowdown_begin = 0.1f;

        GE_GameEngine.speed_end = 145.0f;
        GE_GameEngine.grip_end = 0.31f;
        GE_GameEngine.slowdown_end = 0.15f;

        _sunMultiplier = 0.75f;

        _minTrackPiecesForCoinSpawns = 1;

        _cleanupBackStep = 4;

        GE_GameEngine.instance.ResetCameraToDefaultHeight();

        musicID = "td_desertloop";
    }

	public override void buildTrackSegments()
    {
        base.buildTrackSegments();
    }

   
}
