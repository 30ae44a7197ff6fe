using UnityEngine;
using System;
using System.Collections.Generic;
using DataTypes;

/// <summary>
/// The game service of the signed-in player: achievements, and the all-time and daily best of each
/// leaderboard, kept from the last RefreshAllLeaderboards.
/// </summary>
public class MGGameServices
{
	public static event Action OnLeaderboardsLoaded = delegate {};

	private static Dictionary<string, long> _allTimeBest = new Dictionary<string, long>();
	private static Dictionary<string, string> _allTimeBestPlayer = new Dictionary<string, string>();
	private static Dictionary<string, long> _dailyBest = new Dictionary<string, long>();
	private static Dictionary<string, string> _dailyBestPlayer = new Dictionary<string, string>();

	public static bool isReady
	{
		get { return GameCenterManager.IsPlayerAuthenticated; }
	}

	/// <summary>
	/// The id is the service's id (an achievement converts to its androidID).
	/// </summary>
	public static void SetAchievement(string achievementID, bool unlocked)
	{
		if (!isReady) return;
		GameCenterManager.SubmitAchievement(unlocked ? 100f : 0f, achievementID);
	}

	/// <summary>
	/// Loads both bests of every leaderboard but none; OnLeaderboardsLoaded is raised once all have
	/// answered.
	/// </summary>
	public static void RefreshAllLeaderboards()
	{
		if (!isReady) return;

		List<string> ids = new List<string>();
		foreach (Leaderboard level in Data.leaderboard)
		{
			if (level == Data.leaderboard.none) continue;
			ids.Add(level.ToString());
		}

		int waiting = ids.Count * 2;
		foreach (string id in ids)
		{
			string boardID = id;
			GameCenterManager.LoadTopScore(boardID, false, (score, player) => {
				_allTimeBest[boardID] = score;
				_allTimeBestPlayer[boardID] = player;
				if (--waiting == 0) OnLeaderboardsLoaded();
			});
			GameCenterManager.LoadTopScore(boardID, true, (score, player) => {
				_dailyBest[boardID] = score;
				_dailyBestPlayer[boardID] = player;
				if (--waiting == 0) OnLeaderboardsLoaded();
			});
		}
	}

	public static long GetAllTimeBest(string leaderboardID)
	{
		long v;
		return _allTimeBest.TryGetValue(leaderboardID, out v) ? v : 0;
	}

	public static string GetAllTimeBestPlayer(string leaderboardID)
	{
		string v;
		return _allTimeBestPlayer.TryGetValue(leaderboardID, out v) ? v : string.Empty;
	}

	public static long GetDailyBest(string leaderboardID)
	{
		long v;
		return _dailyBest.TryGetValue(leaderboardID, out v) ? v : 0;
	}

	public static string GetDailyBestPlayer(string leaderboardID)
	{
		string v;
		return _dailyBestPlayer.TryGetValue(leaderboardID, out v) ? v : string.Empty;
	}
}
