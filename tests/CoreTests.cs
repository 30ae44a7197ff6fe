/*
 * xUnit tests that drive the game headlessly and check what it stores and shows. Most tests call
 * Harness.Boot and then act through the game's static settings and singletons (GE_GameSettings,
 * GE_Main, GE_GameEngine, MGLocalStorage, MGSoundManager). They move time with EngineLoop.Step for
 * whole frames or EngineLoop.Run for seconds. They then check saved values, granted achievements,
 * screen text from Program.Describe and component state. Harness.Restart is used where a value
 * must come back from the saved preferences rather than from memory. One test starts the built
 * program twice as separate processes that share one preferences file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The start, the game's settings and saved progress, sound, the world scripts and car recolours,
/// each through the classes as GE_Main joins them.
/// </summary>
public class CoreTests
{
	/// <summary>
	/// An achievement counts as granted as soon as its id is a key of
	/// GameCenterManager.Achievements; no other sign is checked.
	/// </summary>
	static bool Achieved(string id) { return GameCenterManager.Achievements.ContainsKey(id); }

	/// <summary>
	/// Gathers every log message raised while the action runs. The handler is removed in finally,
	/// so an action that throws does not leave it attached to later tests.
	/// </summary>
	static List<string> LogsDuring(Action a)
	{
		var logs = new List<string>();
		Application.LogCallback cb = (msg, trace, type) => logs.Add(msg);
		Application.logMessageReceived += cb;
		try { a(); } finally { Application.logMessageReceived -= cb; }
		return logs;
	}

	// ---- the start

	[Fact]
	public void Start_PrintsFirstScreen_AndKeepsCoinsAndMissionsAcrossStarts()
	{
		Harness.Boot();
		// The first launch passes the cross-promotion gate straight on to the launch screen.
		Assert.StartsWith("== UI_Screen_Launch", Program.Describe());
		// The first boot counts as one opening; after Restart the count reads 2, so it is kept in
		// the saved preferences.
		Assert.Equal(1, GE_GameSettings.timesOpenedGame);
		// All 40 achievements are registered by the start alone.
		Assert.Equal(40, GameCenterManager.RegisteredAchievements.Count);
		Assert.Equal(2.107f, MGDeviceData.differenceFromNormalFormFactor, 3);    // 1580 over the portrait width
		Assert.Equal(1, GE_GameSettings.getCurrentMission().missionNum);
		GE_GameSettings.addCoins(150);
		GE_GameSettings.skipMission();
		// Restart keeps the preference store, so the 150 coins and the skip come back: skipping
		// mission 1 leaves mission 2 current.
		Harness.Restart();
		Assert.Equal(150, GE_GameSettings.numCoins);
		Assert.Equal(2, GE_GameSettings.getMissionNum());
		Assert.Equal(2, GE_GameSettings.getCurrentMission().missionNum);
		Assert.Equal(2, GE_GameSettings.timesOpenedGame);
	}

	[Fact]
	public void Host_TwoProcesses_ShareTheSaveFile()
	{
		// A fresh temp file for each run of this test, deleted in finally, so the child processes
		// write nowhere else.
		string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".txt");
		Func<string> run = () =>
		{
			var info = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"")
			{ RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			// Both child processes get the same PLAYERPREFS_PATH, which is what lets the second
			// start read the first one's count.
			info.Environment["PLAYERPREFS_PATH"] = prefs;
			using (var p = System.Diagnostics.Process.Start(info))
			{
				// The child takes commands from standard input: after "wait 1" the input is
				// closed, so it has nothing more to do and exits, letting ReadToEnd and
				// WaitForExit return.
				p.StandardInput.WriteLine("wait 1");
				p.StandardInput.Close();
				p.ErrorDataReceived += (s, e) => { };
				// Standard error is read in the background so that a full error pipe cannot stall
				// the child while standard output is read to the end.
				p.BeginErrorReadLine();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		};
		try
		{
			Assert.StartsWith("== UI_Screen_Launch", run());
			run();
			// After two separate starts the shared file holds slot 0's timesOpenedGame with the
			// value 2, in the tab-separated form matched here.
			Assert.Contains("i\t0timesOpenedGame\t2", System.IO.File.ReadAllText(prefs));
		}
		finally { System.IO.File.Delete(prefs); }
	}

	[Fact]
	public void Main_EachFrame_SendsAFlaggedCloudSaveOnce_AndCountsAdTime()
	{
		GE_Main main = Harness.Boot();
		float adTime = main.timeSinceLastAd;
		GE_GameSettings.addCoins(10);            // both flag the cloud save
		GE_GameSettings.unlockCar("ZenGTR");
		// Over two frames exactly one cloud-sync message is logged, so the save flagged by both
		// calls is sent once, not once per frame or per change.
		List<string> logs = LogsDuring(() => EngineLoop.Step(2));
		// No cloud connection exists, so the sync only reports that and the local data stays.
		Assert.Single(logs, l => l == "Cloud connection not initialized");
		Assert.False(MGCloudSave.IsAvailable);
		Assert.Equal(10, GE_GameSettings.numCoins);
		// The ad timer only grows over the stepped frames.
		Assert.True(main.timeSinceLastAd > adTime);
	}

	// ---- GE_GameSettings' rules

	[Fact]
	public void Coins_BalanceTotalsAchievements_AndShareCoins()
	{
		Harness.Boot();
		GE_GameSettings.addCoins(999);
		Assert.False(Achieved(GPGIDS.achievement_cha_ching));
		// The 1000th coin grants cha_ching, and 999 did not: the threshold is reached on the
		// total, not on a single call.
		GE_GameSettings.addCoins(1);
		Assert.True(Achieved(GPGIDS.achievement_cha_ching) && !Achieved(GPGIDS.achievement_coins_galore));
		GE_GameSettings.spendCoins(300);
		// Spending lowers the balance (1000 − 300 = 700) but not the all-time total, which stays
		// at 1000.
		Assert.Equal(700, GE_GameSettings.numCoins);
		Assert.Equal(1000, GE_GameSettings.totalCoinsAllTime);
		GE_GameSettings.addCoins(-100);
		// A negative add does lower the all-time total: 1000 − 100 = 900, and the balance becomes
		// 600.
		Assert.Equal(900, GE_GameSettings.totalCoinsAllTime);
		GE_GameSettings.addCoins(99100);
		// 900 + 99100 = 100000 all-time grants moneybags; the balance is now 99700.
		Assert.True(Achieved(GPGIDS.achievement_moneybags));
		// Sharing pays 100 once, then again after 10 hours.
		GE_GameSettings.redeemCoinsForSharing();
		// 99700 + 100 for sharing = 99800, and the same reward is not offered again at once.
		Assert.Equal(99800, GE_GameSettings.numCoins);
		Assert.False(GE_GameSettings.eligibleForShareCoins);
		// Moving the stored anchor 11 hours back, past the 10-hour wait, makes sharing pay again.
		MGLocalStorage.setString("shareCoinsAnchor", DateTime.Now.AddHours(-11).ToString());
		Assert.True(GE_GameSettings.eligibleForShareCoins);
	}

	[Fact]
	public void Missions_GeneratedPerRun_PassOnce_Skip_Attempts_AndPastTheLast()
	{
		Harness.Boot();
		// Starting a run counts an attempt at the current mission, 1 on the first run.
		GE_Main.instance.startLevel(LEVEL_TYPE.forest);
		GE_MissionItem m = GE_GameSettings.getCurrentMission();
		Assert.IsType<UI_Screen_Gameplay>(Harness.Screen);
		Assert.Equal(1, GE_GameSettings.currentMissionAttempts);
		// Mission 1 asks for a coin combo of 3; other values and kinds do not pass it.
		GE_GameSettings.checkMissionParams_distance(100000);
		GE_GameSettings.checkMissionParams_coinCombo(2);
		Assert.False(m.passed);
		GE_GameSettings.checkMissionParams_coinCombo(3);
		Assert.True(m.passed);
		// Passing stores mission number 2 and adds the mission's 25 coins to the run.
		Assert.Equal(2, GE_GameSettings.getMissionNum());
		Assert.Equal(25, GE_GameEngine.instance.getNumCoinsFromMission());
		EngineLoop.Run(0.5f);
		// Half a second later the gameplay screen shows the passed banner for mission 1.
		Assert.Contains("MISSION 1 PASSED!", Program.Describe());
		GE_GameSettings.checkMissionParams_coinCombo(9);
		Assert.Equal(2, GE_GameSettings.getMissionNum());
		// A further combo in the same run neither passes the next mission nor pays again: both
		// numbers stay as they were.
		Assert.Equal(25, GE_GameEngine.instance.getNumCoinsFromMission());
		// The next run plays mission 2 with its own attempt count.
		GE_Main.instance.closeGame(false, true);
		GE_Main.instance.startLevel(LEVEL_TYPE.forest);
		GE_Main.instance.startLevel(LEVEL_TYPE.forest);
		Assert.Equal(2, GE_GameSettings.getCurrentMission().missionNum);
		// The two starts without closing in between both count, so mission 2's attempts reach 2.
		Assert.Equal(2, GE_GameSettings.currentMissionAttempts);
		// Mission 5 pays 45 and skipping it costs half.
		MGLocalStorage.setInt("missionNum", 5);
		GE_GameSettings.generateMission();
		Assert.Equal(45, GE_GameSettings.getCurrentMission().getReward());
		// Half of 45 is 22.5, kept as 22.
		Assert.Equal(22, GE_GameSettings.missionSkipCost);
		GE_GameSettings.skipMission();
		Assert.Equal(6, GE_GameSettings.getCurrentMission().missionNum);
		// Skipping moves on to mission 6 and counts one skip.
		Assert.Equal(1, GE_GameSettings.missionsSkipped);
		// Passing mission 4 stores 5, which grants the five-missions achievement.
		MGLocalStorage.setInt("missionNum", 4);
		GE_GameSettings.generateMission();
		GE_GameSettings.checkMissionParams_onTrackTime(15);
		Assert.True(Achieved(GPGIDS.achievement_mission_possible));
		MGLocalStorage.setInt("missionNum", 51);
		GE_GameSettings.generateMission();
		// Past the last mission (51) there is none to play.
		Assert.Null(GE_GameSettings.getCurrentMission());
		Assert.False(GE_GameSettings.missionAvailable);
		GE_GameSettings.checkMissionParams_coinCollected(1000);
		// With no mission, checks pass nothing and the stored number stays 51.
		Assert.Equal(51, GE_GameSettings.getMissionNum());
	}

	[Fact]
	public void Distance_TotalsRecordsAchievements_DrySpellAndUnder30Runs()
	{
		Harness.Boot();
		GE_GameSettings.addToTotalDistance(13364);                 // 1336 shown
		Assert.False(Achieved(GPGIDS.achievement_3l1t3_dr1f7er));
		GE_GameSettings.addToTotalDistance(49990);                 // 6335 shown
		// 13364 + 49990 = 63354 in all, shown as 6335: enough for vrroooom but not for
		// its_over_9000.
		Assert.True(Achieved(GPGIDS.achievement_vrroooom) && !Achieved(GPGIDS.achievement_its_over_9000));
		Assert.Equal(2, GE_GameSettings.divideDistanceValue(25));  // halves go to the even number
		GE_GameSettings.setDistanceRecord(505, LEVEL_TYPE.city);
		GE_GameSettings.setDistanceRecord(400, LEVEL_TYPE.city);
		GE_GameSettings.setDistanceRecord(505, LEVEL_TYPE.city);
		// 505 sets the record; 400 is lower and the second 505 only equals it, so the record stays
		// 505.
		Assert.Equal(505, GE_GameSettings.getDistanceRecord(LEVEL_TYPE.city));
		// The adjusted record is a tenth: 50.5 goes to the even 50, as in divideDistanceValue.
		Assert.Equal(50, GE_GameSettings.getDistanceRecordAdjusted(LEVEL_TYPE.city));
		Assert.Equal(0, GE_GameSettings.getDistanceRecord(LEVEL_TYPE.ice));
		// Only the first 505 beat a record, so the count is 1.
		Assert.Equal(1, GE_GameSettings.timesBeatRecord);
		// Five runs in a row: a cleared dry spell counts again from the start.
		for (int i = 0; i < 4; i++) { GE_GameSettings.addToDrySpell(1); GE_GameSettings.addToUnder30Runs(1); }
		GE_GameSettings.clearDrySpell();
		GE_GameSettings.addToDrySpell(1);
		GE_GameSettings.addToUnder30Runs(1);
		Assert.False(Achieved(GPGIDS.achievement_coin_avoider));
		// The dry spell was cleared after four, so one more makes only 1 and coin_avoider is not
		// granted; under-30 runs are never cleared and their fifth run grants learners_permit.
		Assert.True(Achieved(GPGIDS.achievement_learners_permit));
	}

	[Fact]
	public void DailyRewards_SequenceMovesForward_AndDaysCountFromTheAnchor()
	{
		Harness.Boot();
		GE_GameSettings.giveDailyReward(3);
		GE_GameSettings.giveDailyReward(2);                        // behind the sequence: nothing
		GE_GameSettings.giveDailyReward(3);
		// Day 3 pays once: the repeat and the earlier day 2 add nothing, leaving exactly
		// dailyRewardDay3.
		Assert.Equal(GE_GameSettings.dailyRewardDay3, GE_GameSettings.numCoins);
		GE_GameSettings.giveDailyReward(6);                        // first day 6: the car, no coins
		Assert.True(GE_GameSettings.isDailyRewardCarUnlocked);
		Assert.Equal(GE_GameSettings.dailyRewardDay3, GE_GameSettings.numCoins);
		GE_GameSettings.resetDailyRewardsAnchorPoint();
		GE_GameSettings.giveDailyReward(6);
		// Once the anchor is reset, day 6 pays its coins on top of day 3's.
		Assert.Equal(GE_GameSettings.dailyRewardDay3 + GE_GameSettings.dailyRewardDay6, GE_GameSettings.numCoins);
		MGLocalStorage.setString("dailyRewardsAnchor", DateTime.Now.AddHours(-50).ToString());
		MGLocalStorage.setString("dailyRewardsCheckin", DateTime.Now.AddHours(-3).ToString());
		// With the anchor 50 hours back and the last check-in 3 hours ago, the count is 2 days.
		Assert.Equal(2, GE_GameSettings.GetDaysSinceLastPlayed());
		MGLocalStorage.setString("dailyRewardsCheckin", DateTime.Now.AddHours(-25).ToString());
		// A check-in more than a day old gives 0 instead.
		Assert.Equal(0, GE_GameSettings.GetDaysSinceLastPlayed());
	}

	[Fact]
	public void Freebie_CountdownGrowsWithEachClaim_AndClockTrust()
	{
		Harness.Boot();
		// The first freebie is due about 5 minutes after the start.
		Assert.InRange(GE_GameSettings.timeTilFreebie.TotalMinutes, 4.9, 5);
		Assert.False(GE_GameSettings.freebieAvailable);
		// Each claim sets a longer wait in hours; the wait stops growing at 12, so the last two
		// claims both give 12.
		double[] hours = { 0.5, 1, 3, 6, 12, 12 };
		foreach (double h in hours)
		{
			GE_GameSettings.claimFreebie();
			Assert.InRange(GE_GameSettings.timeTilFreebie.TotalHours, h - 0.01, h);
		}
		// Claiming at the current time keeps the clock trusted.
		Assert.True(GE_Timer.instance.statusOk());
		// A later start after the wait: the freebie is ready.
		MGLocalStorage.setString("lastFreebieDate", DateTime.Now.AddHours(-13).ToString());
		Harness.Restart();
		Assert.True(GE_GameSettings.freebieAvailable);
		// A clock set back before the last claim is not trusted.
		MGLocalStorage.setString("lastFreebieDate", DateTime.Now.AddHours(2).ToString());
		Assert.False(GE_Timer.instance.statusOk());
	}

	[Fact]
	public void BetaExpiry_AgainstVersionAndDeadline()
	{
		Harness.Boot();
		// prereleaseVersion starts out equal to GE_Main.version.
		Assert.Equal(GE_Main.version, GE_GameSettings.prereleaseVersion);
		// The built-in deadline has passed, so it wins over the 72-hour window.
		Assert.True(GE_GameSettings.betaExpiration.TotalDays < -1);
		GE_GameSettings.betaExpiryDeadlineDate = DateTime.Now.AddDays(30);
		// A deadline 30 days off is farther away than the 72-hour window, so the window decides.
		Assert.InRange(GE_GameSettings.betaExpiration.TotalHours, 71.9, 72);
		GE_GameSettings.betaExpiryDeadlineDate = DateTime.Now.AddDays(1);
		// A deadline 1 day off is the nearer end, so the time left is under 24 hours.
		Assert.InRange(GE_GameSettings.betaExpiration.TotalHours, 0, 24);
		// A build older than the prerelease version is expired at once.
		GE_GameSettings.prereleaseVersion = "2.0.0";
		// An expired build gives a span of minus one tick, not a time left.
		Assert.Equal(new TimeSpan(-1L), GE_GameSettings.betaExpiration);
	}

	[Fact]
	public void RatingPrompt_FirstAfterFiveRecords_SecondNeedsDeathsAndADay()
	{
		Harness.Boot();
		for (int i = 1; i <= 4; i++) GE_GameSettings.setDistanceRecord(i * 100, LEVEL_TYPE.gymkhana);
		// Four gymkhana records are not enough to ask for a rating.
		Assert.False(GE_GameSettings.canAskRating);
		GE_GameSettings.setDistanceRecord(500, LEVEL_TYPE.gymkhana);
		Assert.True(GE_GameSettings.canAskRating);
		GE_GameSettings.allowedToAskRating = false;
		// allowedToAskRating false blocks the prompt whatever the record count.
		Assert.False(GE_GameSettings.canAskRating);
		GE_GameSettings.allowedToAskRating = true;
		GE_GameSettings.timesAskedRating = 1;
		GE_GameSettings.addToTotalDeatths(50);
		Assert.False(GE_GameSettings.canAskRating);               // not asked a day ago
		GE_GameSettings.timesAskedRating = 2;
		// With two prompts already made, the game does not ask again.
		Assert.False(GE_GameSettings.canAskRating);
	}

	[Fact]
	public void Cars_TemplatesOwnershipSponsorCodesSpecialUnlocks_AndMostUsed()
	{
		Harness.Boot();
		Dictionary<string, GE_PlayerCar> cars = GE_Assets.instance.loadedCars;
		// A template is loaded only for cars that are available in this version.
		Assert.Equal(Data.Cars.ToArray().Count(GE_PlayerCar.IsAvailableInVersion), cars.Count);
		GE_PlayerCar zen = cars["ZenGTR"];
		// Templates are kept inactive, carry a GE_InvisCollider, and have basePivot as a direct
		// child of the car.
		Assert.True(!zen.gameObject.activeSelf && zen.GetComponent<GE_InvisCollider>() != null && zen.basePivot.transform.parent == zen.transform);
		int locked = GE_Assets.instance.getNumNormalLockedCars();
		DataTypes.Cars free = Data.Cars.ToArray().First(c => c.IsFreeButLocked());
		GE_GameSettings.unlockCar(free.DataID);
		Assert.True(GE_GameSettings.isCarOwned(free.DataID));
		// Unlocking one free car lowers the count of normal locked cars by exactly one.
		Assert.Equal(locked - 1, GE_Assets.instance.getNumNormalLockedCars());
		Assert.Equal(GE_GameSettings.baseCarCost + GE_GameSettings.carCostIncrease, GE_GameSettings.carCost);    // the first car only: the count is the caller's
		GE_GameSettings.numCarsOwned = 3;
		// With numCarsOwned set to 3 the price is 280.
		Assert.Equal(280, GE_GameSettings.carCost);
		bool ownedBefore = GE_GameSettings.isCarOwned("ShockMansionWats");     // the start's random first car may be it
		Assert.Equal("ShockMansionWats", GE_GameSettings.TryUnlockCar("shockin"));
		Assert.Null(GE_GameSettings.TryUnlockCar("nothing") ?? GE_GameSettings.TryUnlockCar(null));
		Assert.Equal(ownedBefore, GE_GameSettings.isCarOwned("ShockMansionWats"));     // finding it unlocks nothing
		Assert.False(GE_GameSettings.specialCarUnlocked("hasHitSnowman") || GE_GameSettings.hasHitSnowman);
		GE_GameSettings.hasHitSnowman = true;
		// A special car tied to a flag counts as unlocked exactly when that flag is set.
		Assert.True(GE_GameSettings.specialCarUnlocked("hasHitSnowman") && GE_GameSettings.hasHitSnowman);
		// An empty name is never an unlocked special car.
		Assert.False(GE_GameSettings.specialCarUnlocked(string.Empty));
		// The most used car: the selected one until another has more all-time distance.
		Assert.Null(GE_GameSettings.getMostUsedCar());             // nothing selected
		GE_GameSettings.selectedCar = "ZenGTR";
		GE_GameSettings.selectedCar = string.Empty;                 // ignored
		Assert.Equal("ZenGTR", GE_GameSettings.getMostUsedCar().carDataID);
		GE_GameSettings.addCarDistance("Moonbuggy", 300);
		GE_GameSettings.addCarDistance("iScream", 200);
		GE_GameSettings.addCarDistance("iScream", 200);
		// Distance adds up per car: iScream's two 200s make 400 and beat Moonbuggy's 300 and
		// ZenGTR, which has none.
		Assert.Equal("iScream", GE_GameSettings.getMostUsedCar().carDataID);
	}

	// ---- the run and its replay

	[Fact]
	public void Run_CountsDistanceAndCoins_RecordsThePath_AndReplaysIt()
	{
		Harness.Boot();
		GE_GameSettings.selectedCar = "Moonbuggy";
		GE_Main.instance.startLevel(LEVEL_TYPE.ice);
		GE_GameEngine engine = GE_GameEngine.instance;
		// The run shows the car's display name, not its data id.
		Assert.Equal("Moony", engine.currentCarName);
		Assert.Equal(ENGINE_MODE.gameplay, engine._currentMode);
		// Each frame the car is placed 20 further on, reaching z 200 after ten frames; that shows
		// as 20, a tenth.
		for (int i = 1; i <= 10; i++) { engine.activeCar.z = i * 20; EngineLoop.Step(1); }
		Assert.Equal(20, engine.getDisplayPlayerDist());
		engine.addCoinsCollected(12);
		engine.addMissionCoins(45);
		engine.coinMultiplier = 2;
		// (12 collected + 45 from the mission) × 2 = 114.
		Assert.Equal(114, engine.getNumCoinsTotal());
		engine.setReplayPoint(0.5f);
		// Half way along the recorded path, which runs from z 20 to z 200, the car is placed
		// between 100 and 120 and the engine switches to replay mode.
		Assert.True(engine._currentMode == ENGINE_MODE.replay && engine.activeCar.z >= 100 && engine.activeCar.z <= 120);
		engine.replayOrbitAdjustTarget = 0.25f;                   // a quarter turn: beside the car
		engine.setReplayPoint(0);
		Vector3 fromCar = engine.gameCamera.transform.position - engine.activeCar.transform.position;
		// At a quarter orbit the camera sits 12 units to the car's side on x.
		Assert.Equal(12f, fromCar.x, 2);
		Assert.Equal(20, engine.getDisplayPlayerDist());          // the replay does not move the run's distance
		GE_Main.instance.closeGame(false, true);
		// Closing the game drops the car and sets the run's coins back to 0.
		Assert.True(engine.activeCar == null && engine.getNumCoinsTotal() == 0);
	}

	// ---- MGLocalStorage and MGCloudSave

	[Fact]
	public void LocalStorage_SlotsCachesKeyListsGlobals_AndDeleteCurrentSlot()
	{
		Harness.Boot();
		MGLocalStorage.setInt("coins", 5);
		// Slot values are stored under the slot number as a prefix: coins in slot 0 is 0coins.
		Assert.Equal(5, PlayerPrefs.GetInt("0coins"));
		MGLocalStorage.setSaveSlot(1);
		// Slot 1 has no coins yet, so the read gives the default 0.
		Assert.Equal(0, MGLocalStorage.getInt("coins"));
		Assert.Equal(0, MGLocalStorage.getInt("coins", 9));       // the first default read stays cached
		MGLocalStorage.setSaveSlot(0);
		Assert.Equal(5, MGLocalStorage.getInt("coins"));
		MGLocalStorage.setInt("a:b", 2);
		// Colons are dropped from keys, so a:b and ab name the same entry.
		Assert.Equal(2, MGLocalStorage.getInt("ab"));
		MGLocalStorage.setFloat("speed", 1.5f);
		MGLocalStorage.setString("name", "x");
		Assert.True(MGLocalStorage.getIntKeys().Contains("coins") && MGLocalStorage.getFloatKeys().Contains("speed") && MGLocalStorage.getStringKeys().Contains("name"));
		MGLocalStorage.setGlobalInt("device", 7);
		Assert.Equal(7, PlayerPrefs.GetInt("device"));
		// Global values ignore the slot and are stored under the bare key.
		Assert.Equal(7, MGLocalStorage.getGlobalInt("device"));
		MGLocalStorage.setSaveSlot(-1);
		MGLocalStorage.setInt("coins", 99);                       // refused without a slot
		MGLocalStorage.setSaveSlot(0);
		// The write made without a slot did not reach slot 0, which still reads 5.
		Assert.Equal(5, MGLocalStorage.getInt("coins"));
		MGLocalStorage.deleteCurrentSlot();
		Assert.False(PlayerPrefs.HasKey("0coins") || PlayerPrefs.HasKey("0speed"));
		Assert.Equal(0, MGLocalStorage.getInt("coins"));
		Assert.Equal(string.Empty, MGLocalStorage.getString("name"));
		Assert.Equal(7, MGLocalStorage.getGlobalInt("device"));
		// Deleting slot 0 removes its prefixed keys and takes them off the key lists, but the
		// global value is kept.
		Assert.DoesNotContain("coins", MGLocalStorage.getIntKeys());

		// A key slot 0 used is listed for slot 1 too, so slot 1's delete removes it, restart or not.
		MGLocalStorage.setInt("lives", 3);
		MGLocalStorage.setSaveSlot(1);
		MGLocalStorage.setInt("lives", 8);
		MGLocalStorage.setString("name", "Bo");
		Harness.Restart();
		MGLocalStorage.setSaveSlot(1);
		MGLocalStorage.deleteCurrentSlot();
		Harness.Restart();
		MGLocalStorage.setSaveSlot(1);
		Assert.Equal(0, MGLocalStorage.getInt("lives"));
		Assert.Equal(string.Empty, MGLocalStorage.getString("name"));
		MGLocalStorage.setSaveSlot(0);
		// Slot 0's own lives value survives slot 1's delete.
		Assert.Equal(3, MGLocalStorage.getInt("lives"));
	}

	// ---- sound

	[Fact]
	public void Sound_FolderMusicLoopsFadesDelaysVolumesAndOneShotSpacing()
	{
		Harness.Boot();
		MGSoundManager sm = MGSoundManager.instance;
		foreach (string n in new[] { "UI_btnDown", "UI_btnUp", "UI_openScreen", "UI_goBack", "UI_itemSlamIn", "UI_itemPopIn" })
			Assert.True(sm.checkSoundExists(n), n);
		// The launch screen starts the menu music at 0.6; asking again for it changes nothing.
		AudioSource music = sm.GetComponents<AudioSource>()[0];
		Assert.True(music.isPlaying && music.clip.name == "td_menuloop");
		Assert.Equal(0.6f, music.volume, 3);
		AudioClip clip = music.clip;
		sm.setMusic("td_menuloop");
		Assert.Same(clip, music.clip);
		sm.stopMusic();
		Assert.False(music.isPlaying);
		sm.setMusic("td_menuloop", false);                       // played once, it ends with its clip
		EngineLoop.Run(music.clip.length + 0.5f);
		Assert.False(music.isPlaying);
		MGSoundObj up = sm.getSoundObjByName("UI_btnUp");
		sm.ChangeVolume(0.5f);
		sm.playSoundByName("UI_btnUp", 0.8f);
		// The overall volume scales each play: 0.5 × 0.8 = 0.4.
		Assert.Equal(0.4f, up.aSource.volume, 3);
		Assert.Equal(0.6f, music.volume, 3);                      // music keeps its own volume
		sm.ChangeVolume(1f);
		MGSoundObj back = sm.getSoundObjByName("UI_goBack");
		// Two frames first, so an earlier play of this sound is far enough back.
		EngineLoop.Step(2);
		int played = back.aSource.oneShotsPlayed;
		sm.playOneShot("UI_goBack");
		sm.playOneShot("UI_goBack");                               // too soon after the first
		// The second call right after the first is dropped, so only one play is counted.
		Assert.Equal(played + 1, back.aSource.oneShotsPlayed);
		EngineLoop.Step(2);
		sm.playOneShot("UI_goBack");
		Assert.Equal(played + 2, back.aSource.oneShotsPlayed);
		MGBaseObject owner = new GameObject("owner").AddComponent<MGBaseObject>();
		MGSoundObj loop = sm.startAttachedLoop(owner, "UI_itemSlamIn", 0.7f);
		EngineLoop.Step(30);
		// An attached loop keeps playing while its owner lives.
		Assert.True(loop.aSource.isPlaying && sm.loopIsActive("UI_itemSlamIn"));
		UnityEngine.Object.Destroy(owner.gameObject);
		EngineLoop.Step(2);
		// It stops within two frames of its owner being destroyed.
		Assert.False(loop.aSource.isPlaying || sm.loopIsActive("UI_itemSlamIn"));
		owner = new GameObject("owner").AddComponent<MGBaseObject>();
		sm.startAttachedLoop(owner, loop, 0.7f);
		sm.stopLoopByName("UI_itemSlamIn");                        // stopped by name, its owner can start it again
		Assert.False(loop.aSource.isPlaying);
		sm.startAttachedLoop(owner, loop, 0.7f);
		Assert.True(loop.aSource.isPlaying && sm.loopIsActive("UI_itemSlamIn"));
		sm.fadeSoundToTargetVol(loop, 0f, 0.51f);                  // faded out, it stops
		EngineLoop.Run(0.6f);
		Assert.False(loop.aSource.isPlaying || sm.loopIsActive("UI_itemSlamIn"));
		MGSoundObj down = sm.getSoundObjByName("UI_btnDown");
		sm.fadeSoundToTargetVol("UI_btnDown", 0f, 1f);
		EngineLoop.Run(0.5f);
		// A fade from full volume to 0 over 1 second is about half way at 0.5 s.
		Assert.InRange(down.volume, 0.45f, 0.55f);
		EngineLoop.Run(0.6f);
		Assert.Equal(0f, down.volume);
		// By 1.1 s it has reached 0 and the sound's routine is back to nothing.
		Assert.Equal(SND_ROUTINE.nothing, down.currentRoutine);
		MGSoundObj open = sm.getSoundObjByName("UI_openScreen");
		sm.delaySound("UI_openScreen", 0.5f, true);
		// A delayed sound is muted at once.
		Assert.Equal(0f, open.aSource.volume);
		EngineLoop.Run(0.3f);
		Assert.False(open.aSource.isPlaying);
		EngineLoop.Run(0.25f);
		// It stays silent until its 0.5 s delay is over, then plays at full volume.
		Assert.True(open.aSource.isPlaying && open.aSource.volume == 1f);
	}

	// ---- world scripts

	static GameObject Box(string name, Vector3 at)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<BoxCollider>();
		go.transform.position = at;
		return go;
	}

	static void MoveAndStep(GameObject go, Vector3 to) { go.transform.position = to; EngineLoop.Step(1); }

	static GE_CivilianCar Civilian(float z)
	{
		GameObject go = new GameObject("civilian");
		go.transform.position = new Vector3(5, 0, z);
		return go.AddComponent<GE_CivilianCar>();
	}

	[Fact]
	public void CivilianCars_DriveOnlyNearThePlayer_AndNotInPauseOrReplay()
	{
		Harness.Boot();
		GE_Main.instance.startLevel(LEVEL_TYPE.city);
		// Four cars in the x 5 lane, at z 30, 100, 200 and −30.
		GE_CivilianCar near = Civilian(30), farther = Civilian(100), ahead = Civilian(200), behind = Civilian(-30);
		EngineLoop.Run(1f);
		Assert.InRange(near.transform.position.z, 35.8f, 36.2f);           // full speed within 50
		Assert.InRange(farther.transform.position.z, 104.3f, 104.7f);      // 75% farther out
		Assert.Equal(200f, ahead.transform.position.z);
		// The car 200 out and the one at −30 stay where they were.
		Assert.Equal(-30f, behind.transform.position.z);
		float z = near.transform.position.z;
		GE_GameEngine.instance.isPaused = true;
		EngineLoop.Run(0.5f);
		GE_GameEngine.instance.isPaused = false;
		GE_GameEngine.instance._currentMode = ENGINE_MODE.replay;
		EngineLoop.Run(0.5f);
		// Neither pause nor replay mode moves a car: z after both half-seconds equals z before.
		Assert.Equal(z, near.transform.position.z);
	}

	[Fact]
	public void Billboard_ConstantRotation_UpDown()
	{
		Harness.Boot();
		GE_GameEngine.instance.gameCamera.transform.localEulerAngles = new Vector3(20, 35, 5);
		GE_Billboard board = new GameObject("board").AddComponent<GE_Billboard>();
		GameObject spinner = new GameObject("spinner"), bobber = new GameObject("bobber");
		spinner.transform.localRotation = Quaternion.Euler(10, 30, 0);
		spinner.AddComponent<GE_ConstantRotation>();
		bobber.transform.localPosition = new Vector3(3, 10, 7);
		bobber.AddComponent<GE_UpDown>();
		EngineLoop.Step(60);
		// The board takes only the camera's yaw of 35 and drops its pitch and roll.
		Assert.Equal(new Vector3(0, 35, 0), board.transform.localEulerAngles);
		// A quarter of a 60-per-second frame each frame at speed 5: 75 degrees a second.
		Assert.Equal(105f, spinner.transform.localRotation.eulerAngles.y, 0);
		// Spinning turns only about y; the x tilt of 10 stays.
		Assert.Equal(10f, spinner.transform.localRotation.eulerAngles.x, 1);
		// It bobs on real time, so it keeps going when game time stops.
		Time.timeScale = 0;
		float y1 = bobber.transform.localPosition.y;
		EngineLoop.Step(5);
		float y2 = bobber.transform.localPosition.y;
		// It moves only on y and stays within 22 of its start at 10.
		Assert.True(y2 != y1 && Math.Abs(y2 - 10) <= 22 && bobber.transform.localPosition.x == 3);
		Assert.Equal(1f / 60, MGTime.deltaTimeUnscaled, 4);                 // and so does unscaled UI time
		Time.timeScale = 1;
	}

	[Fact]
	public void LapTrigger_FlagsCarLayerEntry_ClearsOnAnyExit()
	{
		Harness.Boot();
		GameObject lap = Box("lap", Vector3.zero);
		lap.GetComponent<BoxCollider>().isTrigger = true;
		GE_LapTrigger trigger = lap.AddComponent<GE_LapTrigger>();
		GameObject car = Box("car", new Vector3(0, 0, -20)), rock = Box("rock", new Vector3(0, 0, -20));
		// Only the car is put on the car layer; the rock keeps the default one.
		car.layer = LayerMask.NameToLayer("car");
		// One frame with both objects outside the trigger before either moves in.
		EngineLoop.Step(1);
		MoveAndStep(rock, Vector3.zero);
		// The rock entering and leaving never sets the flag.
		Assert.False(trigger.crossedLap);
		MoveAndStep(rock, new Vector3(0, 0, 20));
		MoveAndStep(car, Vector3.zero);
		Assert.True(trigger.crossedLap);
		MoveAndStep(car, new Vector3(0, 0, 40));
		// The car leaving clears the flag again.
		Assert.False(trigger.crossedLap);
	}

	[Fact]
	public void Ragdoll_ExplodesOnACollisionAfterItsFirstSecond_Once()
	{
		Harness.Boot();
		GameObject root = new GameObject("ragdoll");
		root.AddComponent<GE_Ragdoll>();
		Rigidbody[] bodies = new Rigidbody[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject part = new GameObject("part" + i);
			part.transform.SetParent(root.transform, false);
			part.transform.localPosition = new Vector3(i == 0 ? -1 : 1, 1, 0);
			bodies[i] = part.AddComponent<Rigidbody>();
			// Parts start kinematic, so an explosion shows as both of them ceasing to be
			// kinematic.
			bodies[i].isKinematic = true;
			part.AddComponent<BoxCollider>();
			part.AddComponent<GE_RagdollCollisionListener>();
		}
		GameObject car = Box("car", new Vector3(0, 0, 30));
		EngineLoop.Step(1);
		MoveAndStep(car, new Vector3(1, 1, 0));                    // hits part 1 at once: ignored
		Assert.True(bodies[0].isKinematic && bodies[1].isKinematic);
		MoveAndStep(car, new Vector3(0, 0, 30));
		// After a full second has passed, the same hit explodes the ragdoll.
		EngineLoop.Run(1f);
		MoveAndStep(car, new Vector3(1, 1, 0));
		Assert.False(bodies[0].isKinematic || bodies[1].isKinematic);
		// Each part is pushed away from the middle: part 0 at x −1 toward negative x, and part 1
		// at x 1 toward positive x and upward.
		Assert.True(bodies[0].velocity.x < 0 && bodies[1].velocity.x > 0 && bodies[1].velocity.y > 0);
		Vector3 v = bodies[1].velocity;
		root.GetComponent<GE_Ragdoll>().Explode();
		// A second explosion changes nothing.
		Assert.Equal(v, bodies[1].velocity);
	}

	// ---- car recolours

	[Fact]
	public void CarRecolors_SwatchColoursMaterialPropertiesAndOutOfRange()
	{
		// No Harness.Boot here: the recolour maths runs on its own object.
		GE_CarRecolors recolors = new GE_CarRecolors();
		recolors.refColor = Color.red;
		recolors.recolors = new List<GE_CarColorSwatch> { new GE_CarColorSwatch { hue = 0.5f, saturation = -0.4f, hue2 = 0f, valencey2 = -0.5f } };
		// refColor red is hue 0, saturation 1, value 1. The swatch's offsets of hue +0.5 and
		// saturation −0.4 give the HSV shown, which is (0.4, 1, 1) in RGB.
		Color c = recolors.GetSwatchColor1(0);                     // HSV 0.5, 0.6, 1
		Assert.Equal(0.4f, c.r, 3);
		Assert.Equal(1f, c.g, 3);
		Assert.Equal(1f, c.b, 3);
		Assert.Equal(0.5f, recolors.GetSwatchColor2(0).r, 3);      // HSV 0, 1, 0.5
		Assert.Equal(Color.black, recolors.GetSwatchColor1(1));
		// An index outside the list gives black for either colour.
		Assert.Equal(Color.black, recolors.GetSwatchColor2(-1));
		Material m = new Material(Shader.Find("Standard"));
		recolors.SetPropertiesToMaterial(1, m);
		// An index outside the list leaves the material untouched, so _Sample reads as clear,
		// which is what GetColor gives for a colour never set.
		Assert.Equal(Color.clear, m.GetColor("_Sample"));
		recolors.SetPropertiesToMaterial(0, m);
		Assert.Equal(-0.4f, m.GetFloat("_Sat"), 3);                 // raw offset, not shifted
		Assert.Equal(Color.red, m.GetColor("_Sample"));
		Assert.Equal(0.01f, m.GetFloat("_Tolerance2"), 3);
		List<string> logs = LogsDuring(() => recolors.SetPropertiesToMaterial(0, null));
		// A null material is only logged; it does not throw.
		Assert.Contains("Car material is null. Cannot recolor", logs);
	}
}
