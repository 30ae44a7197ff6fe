using UnityEngine;

/// <summary>
/// One mission: its number, its kind and the target a run has to reach. The kinds take turns by
/// mission number (1 coin combo, 2 coins collected, 3 distance, 4 time on track, 5 time drifting,
/// 6 coin combo again, ...) and the target rises with every round of five. For example mission 3
/// asks for a distance of 100 and mission 8 for 200.
/// </summary>
public class GE_MissionItem {

	public enum MISSION_TYPE { coinCombo, coinsCollected, distance, onTrackTime, timeSpentDrifting }

	public int missionNum = 0;
	public MISSION_TYPE missionType = MISSION_TYPE.coinCombo;
	public float target = 0;

	/// <summary>
	/// Set by GE_GameSettings when the mission is passed, so it pays out only once.
	/// </summary>
	public bool passed = false;

	public void generate (int inMissionNum) {

		missionNum = inMissionNum;
		passed = false;

		int index = Mathf.Max( missionNum - 1, 0 );
		int round = index / 5 + 1;

		missionType = (MISSION_TYPE)(index % 5);

		switch ( missionType ) {
			case MISSION_TYPE.coinCombo: target = 2 + round; break;			// coins in a row
			case MISSION_TYPE.coinsCollected: target = 5 * round; break;		// coins in one run
			case MISSION_TYPE.distance: target = 100 * round; break;		// displayed distance in one run
			case MISSION_TYPE.onTrackTime: target = 15 * round; break;		// seconds on the track in one run
			case MISSION_TYPE.timeSpentDrifting: target = 5 * round; break;	// seconds drifting in one run
		}
	}

	/// <summary>
	/// For example mission 5 pays 20 + 5 * 5 = 45 with the default settings.
	/// </summary>
	public int getReward () {
		return GE_GameSettings.missionRewardBase + missionNum * GE_GameSettings.missionRewardInc;
	}

	public bool checkMissionParams_coinCombo (int inVal) {
		return missionType == MISSION_TYPE.coinCombo && inVal >= target;
	}

	public bool checkMissionParams_coinCollected (int inVal) {
		return missionType == MISSION_TYPE.coinsCollected && inVal >= target;
	}

	public bool checkMissionParams_distance (float inVal) {
		return missionType == MISSION_TYPE.distance && inVal >= target;
	}

	public bool checkMissionParams_onTrackTime (float inVal) {
		return missionType == MISSION_TYPE.onTrackTime && inVal >= target;
	}

	public bool checkMissionParams_timeSpentDrifting (float inVal) {
		return missionType == MISSION_TYPE.timeSpentDrifting && inVal >= target;
	}
}
