// Stands in for the phone's game service (achievements and leaderboards of the signed-in player).
// A player is signed in; achievements are recorded as reported; boards start empty and only a
// test's own ReportScore call posts a score. Leaderboard loads answer a moment later, as over a network.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameCenterManager
{
	public class Score
	{
		public string leaderboardId;
		public string player;
		public long value;
		public DateTime date;
	}

	public static bool IsPlayerAuthenticated = true;
	public static string PlayerName = "Player";

	public static readonly List<string> RegisteredAchievements = new List<string>();
	public static readonly Dictionary<string, float> Achievements = new Dictionary<string, float>();
	public static readonly List<Score> Scores = new List<Score>();

	public static void RegisterAchievement(string achievementId)
	{
		if (!RegisteredAchievements.Contains(achievementId)) RegisteredAchievements.Add(achievementId);
	}

	public static void SubmitAchievement(float percent, string achievementId)
	{
		if (!IsPlayerAuthenticated) return;
		float old;
		// Progress never goes back, as on the service.
		if (Achievements.TryGetValue(achievementId, out old) && old >= percent) return;
		Achievements[achievementId] = percent;
		Debug.Log("[game service] achievement " + achievementId + " " + percent + "%");
	}

	public static void ReportScore(long score, string leaderboardId, string player = null)
	{
		Scores.Add(new Score { leaderboardId = leaderboardId, player = player ?? PlayerName, value = score, date = DateTime.Now });
		Debug.Log("[game service] score " + score + " on " + leaderboardId);
	}

	/// <summary>
	/// Answers with the best score and its player (0 and "" for an empty board) on a later frame.
	/// </summary>
	public static void LoadTopScore(string leaderboardId, bool todayOnly, Action<long, string> onLoaded)
	{
		ServiceClock.After(0.25f, () => {
			Score best = null;
			foreach (Score s in Scores)
			{
				if (s.leaderboardId != leaderboardId) continue;
				if (todayOnly && s.date.Date != DateTime.Today) continue;
				if (best == null || s.value > best.value) best = s;
			}
			onLoaded(best == null ? 0 : best.value, best == null ? string.Empty : best.player);
		});
	}

	public static void Clear()
	{
		RegisteredAchievements.Clear();
		Achievements.Clear();
		Scores.Clear();
		IsPlayerAuthenticated = true;
	}
}
