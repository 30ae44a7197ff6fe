/*
 * Tests the game's services through the game's own code: server data fetched from a URL in an
 * environment variable, version comparison, achievements and leaderboards, local notifications,
 * sharing, rewarded video and analytics. Each test boots the harness and then reads or resets
 * static state on GameCenterManager, LocalNotifications, AdNetwork, AnalyticsService and similar
 * classes. Because that state outlives a test, tests clear it first or restore it before they
 * return.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The services behind the game, reached through the game's own code.
/// </summary>
public class ServicesTests
{
	// ---- MGServerData

	[Fact]
	public void ServerData_FromTheSettingAtTheStart_ReachesTheGameAndLaterLaunches()
	{
		// A temporary file with two key:value lines is served as a file URI through
		// SERVER_DATA_URL.
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
		File.WriteAllText(file, "showCrossPromoEvery:2\nscale:1.5\n");
		Environment.SetEnvironmentVariable("SERVER_DATA_URL", new Uri(file).AbsoluteUri);
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");      // a comma locale reads the dotted decimal all the same
			Harness.Boot();
			// Gives the fetch started at boot time to finish.
			Program.Wait(0.1f);
			Assert.Equal(1.5f, MGServerData.instance.getFloat("scale"));
			CultureInfo.CurrentCulture = culture;
			// The fetched value also reaches the game settings.
			Assert.Equal(2, GE_GameSettings.showCrossPromoEvery);
			Harness.Restart();
			Harness.Restart();                                     // third launch: the default 3 would show the panel
			Assert.IsType<UI_Screen_Launch>(Harness.Screen);

			// fourth launch, the server out of reach: the stored value serves
			Environment.SetEnvironmentVariable("SERVER_DATA_URL", null);
			// With no URL, the value 2 stored on an earlier launch still applies, so this fourth
			// launch shows the cross-promo panel.
			Harness.Restart();
			Assert.IsType<UI_Screen_CrossPromo>(Harness.Screen);
			Assert.Equal(2, MGServerData.instance.getInt("showCrossPromoEvery"));
		}
		finally
		{
			// The culture, the variable and the file are restored or removed even when an assert
			// fails.
			CultureInfo.CurrentCulture = culture;
			Environment.SetEnvironmentVariable("SERVER_DATA_URL", null);
			File.Delete(file);
		}
	}

	[Theory]
	[InlineData("1.2.10", "1.2.9", false, true)]
	[InlineData("1.2.9", "1.2.10", false, false)]
	[InlineData("1.2", "1.2.0", false, true)]
	[InlineData("1.2", "1.2.1", false, false)]
	[InlineData("1.2.3", "1.2.3.99", true, true)]
	[InlineData("1.2.3", "1.2.4.0", true, false)]
	[InlineData(".5", "0.5", false, true)]
	[InlineData("1.4.0", "", false, true)]
	public void ServerData_VersionComparison(string app, string other, bool noBuild, bool newerOrEqual)
	{
		// Segments compare as numbers (1.2.10 beats 1.2.9), a missing segment counts as zero
		// ("1.2" equals "1.2.0"), noBuild ignores a fourth segment, ".5" equals "0.5", and an
		// empty other version always passes.
		Assert.Equal(newerOrEqual, MGServerData.IsVersionNewerOrEqual(app, other, noBuild));
	}

	// ---- game service

	[Fact]
	public void Achievements_FromGameSettings_ReachTheGameService()
	{
		Harness.Boot();
		// Clears achievements and scores recorded by earlier tests.
		GameCenterManager.Clear();

		GE_GameSettings.registerAchievements();
		// Exactly one registration per GameAchievementID value.
		Assert.Equal(Enum.GetValues(typeof(GameAchievementID)).Length, GameCenterManager.RegisteredAchievements.Count);

		// Adding 13370 completes total_1337 at 100 percent but reports nothing for total_5000.
		GE_GameSettings.addToTotalDistance(13370);
		Assert.Equal(100f, GameCenterManager.Achievements[Data.achievement.total_1337.androidID]);
		Assert.False(GameCenterManager.Achievements.ContainsKey(Data.achievement.total_5000.androidID));

		// Four dry spells are not enough; the fifth unlocks no_coins.
		for (int i = 0; i < 4; i++) GE_GameSettings.addToDrySpell(1);
		Assert.False(GameCenterManager.Achievements.ContainsKey(Data.achievement.no_coins.androidID));
		GE_GameSettings.addToDrySpell(1);
		Assert.True(GameCenterManager.Achievements.ContainsKey(Data.achievement.no_coins.androidID));

		// Nothing reaches the service without a signed-in player.
		GameCenterManager.IsPlayerAuthenticated = false;
		GE_GameSettings.addToTotalDistance(50000);
		Assert.False(GameCenterManager.Achievements.ContainsKey(Data.achievement.total_5000.androidID));
		// The flag is static, so it is set back for later tests.
		GameCenterManager.IsPlayerAuthenticated = true;
	}

	[Fact]
	public void LeaderboardBests_ReachLevelSelectScoreFields()
	{
		Harness.Boot();
		GameCenterManager.Clear();
		string gym = Data.leaderboard.best_gym;
		// A two-day-old score counts toward the all-time best but not the daily best, which goes
		// to the score reported today.
		GameCenterManager.Scores.Add(new GameCenterManager.Score { leaderboardId = gym, player = "Oldtimer", value = 98765, date = DateTime.Now.AddDays(-2) });
		GameCenterManager.ReportScore(4321, gym, "Todayer");
		GameCenterManager.ReportScore(99, Data.leaderboard.best_forest, "Elsewhere");
		// Selects the first loaded car before the level select opens.
		foreach (string car in GE_Assets.instance.loadedCars.Keys) { GE_GameSettings.selectedCar = car; break; }

		MGMenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>();
		Program.Wait(1f);

		Assert.Equal(98765, MGGameServices.GetAllTimeBest(gym));
		Assert.Equal("Todayer", MGGameServices.GetDailyBestPlayer(gym));
		// The texts of the screen's fields (the all-time column sits past the right edge, so not from Describe).
		List<string> shown = new List<string>();
		foreach (MGTextField tf in Harness.Screen.GetComponentsInChildren<MGTextField>()) shown.Add(tf.uText.text);
		Assert.Contains("Oldtimer", shown);
		// Scores are shown with group separators.
		Assert.Contains("98,765", shown);
		Assert.Contains("Todayer", shown);
		Assert.Contains("4,321", shown);
		Assert.Contains(GE_CopyDeck.AllTime, shown);
		Assert.Contains(GE_CopyDeck.Today, shown);
	}

	// ---- notifications

	[Fact]
	public void FreeCarNotification_ScheduledOnlyWhileLockedCarsRemainAndCountdownRuns()
	{
		Harness.Boot();
		LocalNotifications.Clear();

		// Leaving the game schedules it.
		Application.Quit();
		LocalNotifications.Notification n = Assert.Single(LocalNotifications.Scheduled);
		Assert.Equal(GE_CopyDeck.FreeCar, n.title);
		Assert.InRange((n.fireTime - DateTime.Now).TotalMinutes, 4.5, 5.01);

		// Scheduling again replaces the earlier one.
		GE_GameSettings.SetNotificationFreebie();
		Assert.Single(LocalNotifications.Scheduled);

		// The countdown has run out by the next start: nothing is scheduled.
		MGLocalStorage.setString("lastFreebieDate", DateTime.Now.AddHours(-1).ToString());
		Harness.Restart();
		LocalNotifications.Clear();
		GE_GameSettings.SetNotificationFreebie();
		Assert.Empty(LocalNotifications.Scheduled);

		// No locked free car left: nothing is scheduled even with a countdown running.
		GE_GameSettings.claimFreebie();
		foreach (DataTypes.Cars car in Data.Cars) GE_GameSettings.unlockCar(car.DataID);
		GE_GameSettings.SetNotificationFreebie();
		Assert.Empty(LocalNotifications.Scheduled);
	}

	[Fact]
	public void FreeCarNotification_NotScheduledWhenThePlayerDeniedThem()
	{
		Harness.Boot();
		LocalNotifications.Clear();
		// When the player refuses, nothing is scheduled and deniedNotifications is set.
		LocalNotifications.PlayerAllows = false;

		GE_GameSettings.SetNotificationFreebie();
		Assert.Empty(LocalNotifications.Scheduled);
		Assert.True(MGNotifications.deniedNotifications);
		LocalNotifications.Clear();
	}

	// ---- sharing

	[Fact]
	public void Share_RaisesShareComplete()
	{
		Harness.Boot();
		int completed = 0;
		Action done = () => completed++;
		// The event is static, so the handler is removed in finally even if sharing throws.
		MGSocial.ShareComplete += done;
		try
		{
			MGSocial.ShareImage("I drifted 120", new Texture2D(16, 16));
		}
		finally { MGSocial.ShareComplete -= done; }

		Assert.Equal(1, completed);
		Assert.Equal(GE_CopyDeck.Share, AndroidSocialGate.LastCaption);
		Assert.Equal("I drifted 120", AndroidSocialGate.LastMessage);
	}

	// ---- rewarded video

	static List<string> WatchAdEvents()
	{
		List<string> events = new List<string>();
		// Subscribes to the static ad events and returns the list they fill, in the order they are
		// raised.
		GE_Advertising.OnRewardAdOpened += () => events.Add("opened");
		GE_Advertising.OnRewardAdRewarded += () => events.Add("rewarded");
		GE_Advertising.OnRewardAdFinished += () => events.Add("finished");
		return events;
	}

	[Fact]
	public void RewardedVideo_WatchedToTheEnd_KeepsTheDoubling()
	{
		Harness.Boot();
		List<string> events = WatchAdEvents();
		// The screen opened once the ad is done.
		UI_Screen_FullScreenAd.followUpScreen = typeof(UI_Screen_MainMenu);
		GE_GameEngine.instance.coinMultiplier = 2;

		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>();
		Program.Wait(1f);
		Assert.Equal(new[] { "opened" }, events);
		Assert.IsType<UI_Screen_FullScreenAd>(Harness.Screen);

		// Waiting the full video length raises rewarded and finished and moves on to the follow-up
		// screen with the doubling kept.
		Program.Wait(AdNetwork.VideoSeconds);
		Assert.Equal(new[] { "opened", "rewarded", "finished" }, events);
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);
		Assert.Equal(2, GE_GameEngine.instance.coinMultiplier);
	}

	[Fact]
	public void RewardedVideo_NoVideo_RaisesNothingAndDropsTheDoubling()
	{
		Harness.Boot();
		List<string> events = WatchAdEvents();
		// With no video, the ad screen is still showing after 30 seconds, gives up by 32, raises
		// no events and resets the multiplier to 1.
		AdNetwork.NoVideo = true;
		UI_Screen_FullScreenAd.followUpScreen = typeof(UI_Screen_MainMenu);
		GE_GameEngine.instance.coinMultiplier = 2;

		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>();
		Program.Wait(30f);
		Assert.IsType<UI_Screen_FullScreenAd>(Harness.Screen);
		Program.Wait(2f);

		Assert.Empty(events);
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);
		Assert.Equal(1, GE_GameEngine.instance.coinMultiplier);
	}

	// ---- analytics

	[Fact]
	public void SkippingAMission_SendsItsNumberToAnalytics()
	{
		Harness.Boot();
		int mission = GE_GameSettings.getMissionNum();

		GE_GameSettings.skipMission();

		// The newest recorded event holds the number of the mission being skipped, and skipping
		// moves to the next mission.
		AnalyticsService.Event e = AnalyticsService.LastEvents[AnalyticsService.LastEvents.Count - 1];
		Assert.Equal("SkipMission", e.name);
		Assert.Equal(mission, e.values["mission"]);
		Assert.Equal(mission + 1, GE_GameSettings.getMissionNum());
	}
}
