using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The screen flows, each run as a player runs it: the game booted, the screen
/// opened through the menu system, taps, drags, keys and the wheel given through the host's input,
/// and game time passed in frames.
/// </summary>
public class ScreenTests
{
	// ---- the open screen as the player sees it

	static T Open<T>(string input = "") where T : MGUIScreenBase
	{
		T screen = MGMenuSystem.instance.openUIScreen<T>(input);
		Program.Wait(2);
		return screen;
	}

	static IEnumerable<MGBaseObject> Objects()
	{
		return Harness.Screen.GetComponentsInChildren<MGBaseObject>(true);
	}

	static List<MGBaseObject> Sprites(string name)
	{
		return Objects().Where(o => !(o is MGTextField) && o.spriteData != null && o.spriteData.spriteName == name).ToList();
	}

	static List<string> Texts()
	{
		return Objects().OfType<MGTextField>().Select(t => t.uText.text).ToList();
	}

	static MGTextField Text(string text)
	{
		return Objects().OfType<MGTextField>().First(t => t.uText.text == text);
	}

	static Vector3 OnScreen(Component o)
	{
		return Harness.Screen.screenCamera.WorldToScreenPoint(o.transform.position);
	}

	static void TapOn(Component o)
	{
		Vector3 p = OnScreen(o);
		Program.Tap(p.x, p.y);
	}

	static void Back()
	{
		TapOn(Sprites("gBtnBack")[0]);
	}

	static int Frame(MGBaseObject o)
	{
		return (int)typeof(MGBaseObject).GetField("_currentFrame", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	// a run of the level with these coins picked up
	static void Run(int coins, LEVEL_TYPE level = LEVEL_TYPE.gymkhana)
	{
		GE_Main.instance.startLevel(level);
		EngineLoop.Step(1);
		GE_GameEngine.instance.addCoinsCollected(coins);
	}

	// ---- 1. the start's cross-promotion gate

	[Fact]
	public void CrossPromoGateReachesLaunchWithAndWithoutThePanel()
	{
		// first launch: no panel, straight on
		Harness.Boot();
		Assert.IsType<UI_Screen_Launch>(Harness.Screen);
		Assert.False(SMG_CrossPromotion.Instance.serverDataLoaded);

		// third launch: the panel shows, and the launch screen follows when it closes
		GE_GameSettings.timesOpenedGame = 2;
		Harness.Restart();
		Assert.IsType<UI_Screen_CrossPromo>(Harness.Screen);
		Assert.True(SMG_CrossPromotion.Instance.serverDataLoaded);
		Program.Wait(SMG_CrossPromotion.PanelSeconds + 0.5f);
		Assert.IsType<UI_Screen_Launch>(Harness.Screen);

		// sixth launch, but premium was bought: no panel
		GE_GameSettings.timesOpenedGame = 5;
		GE_GameSettings.setItemPurchaseded("gopremium");
		Harness.Restart();
		Assert.Equal(6, GE_GameSettings.timesOpenedGame);
		Assert.IsType<UI_Screen_Launch>(Harness.Screen);
		Assert.False(SMG_CrossPromotion.Instance.serverDataLoaded);
	}

	// ---- 2. and 3. the preloaders

	[Fact]
	public void LoadingOpensItsFollowUpScreen()
	{
		Harness.Boot();
		UI_Screen_Loading.followUpScreen = typeof(UI_Screen_Credits);
		MGMenuSystem.instance.openUIScreen<UI_Screen_Loading>();
		EngineLoop.Step(1);
		Assert.IsType<UI_Screen_Loading>(Harness.Screen);
		Program.Wait(0.2f);
		Assert.IsType<UI_Screen_Credits>(Harness.Screen);
	}

	[Fact]
	public void LoadingCarSelectHandsItsInputToCarSelect()
	{
		Harness.Boot();
		string stallion = Data.Cars.Stallion.DataID;
		MGMenuSystem.instance.openUIScreen<UI_Screen_LoadingCarSelect>(stallion);
		Program.Wait(0.3f);
		Assert.IsType<UI_Screen_CarSelect>(Harness.Screen);
		Assert.Equal(stallion, Harness.Screen.customInputVal);
		Assert.True(GE_GameSettings.isCarOwned(stallion));
	}

	// ---- 4. credits

	[Fact]
	public void CreditsBackButtonAndEscapeGoBack()
	{
		Harness.Boot();
		Open<UI_Screen_MainMenu>();
		Open<UI_Screen_Credits>();
		Back();
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);

		Open<UI_Screen_Credits>();
		Program.Key("Escape");
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);
	}

	// ---- 5. daily rewards

	[Fact]
	public void DailyRewardsLightsTheDaysAwayRecordsTheCheckinPaysAndMovesOn()
	{
		Harness.Boot();
		// first played three days ago, last checked in an hour ago
		MGLocalStorage.setString("dailyRewardsAnchor", DateTime.Now.AddHours(-73).ToString());
		MGLocalStorage.setString("dailyRewardsCheckin", DateTime.Now.AddHours(-1).ToString());
		int coins = GE_GameSettings.numCoins;

		Open<UI_Screen_DailyRewards>();
		Color gold = GE_Assets.instance.color_UI_gold;
		List<bool> lit = Sprites("gDailyRow").Select(r => r.GetComponent<MeshFilter>().mesh.colors[0] == gold).ToList();
		Assert.Equal(new[] { true, true, false, false, false }, lit);
		Assert.True((DateTime.Now - DateTime.Parse(MGLocalStorage.getString("dailyRewardsCheckin"))).TotalMinutes < 1);
		Assert.Equal(coins + GE_GameSettings.dailyRewardDay3, GE_GameSettings.numCoins);

		// first visit: onward to the main menu
		Assert.Empty(Sprites("gBtnBack"));
		TapOn(Text("COOL! ONWARD!"));
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);
		Assert.True(GE_Main.instance.hasVisitedMainMenu);

		// later: a back button instead, and the same day pays nothing again
		Open<UI_Screen_DailyRewards>();
		Assert.DoesNotContain("COOL! ONWARD!", Texts());
		Assert.Equal(coins + GE_GameSettings.dailyRewardDay3, GE_GameSettings.numCoins);
		// back along the trail, on which reopening daily rewards went back to its first place
		Back();
		Assert.IsType<UI_Screen_Launch>(Harness.Screen);

		// after a missed day: no row lit, nothing paid, and a new streak starts with this visit
		coins = GE_GameSettings.numCoins;
		MGLocalStorage.setString("dailyRewardsAnchor", DateTime.Now.AddHours(-75).ToString());
		MGLocalStorage.setString("dailyRewardsCheckin", DateTime.Now.AddHours(-30).ToString());
		Open<UI_Screen_DailyRewards>();
		Assert.DoesNotContain(Sprites("gDailyRow"), r => r.GetComponent<MeshFilter>().mesh.colors[0] == gold);
		Assert.Equal(coins, GE_GameSettings.numCoins);
		Assert.True((DateTime.Now - DateTime.Parse(MGLocalStorage.getString("dailyRewardsAnchor"))).TotalMinutes < 1);
		Assert.Equal(0, MGLocalStorage.getInt("dailyRewardSequence"));
		string anchor = MGLocalStorage.getString("dailyRewardsAnchor");
		Open<UI_Screen_DailyRewards>();                            // again the same day
		Assert.Equal(coins, GE_GameSettings.numCoins);
		Assert.Equal(anchor, MGLocalStorage.getString("dailyRewardsAnchor"));
	}

	// ---- 6. did share

	[Fact]
	public void DidShareTapOpensGameOverWhichPaysTheShareCoinsWhenEligible()
	{
		Harness.Boot();
		Run(10);
		Open<UI_Screen_DidShare>();
		Program.Tap(100, 100);
		Assert.IsType<UI_Screen_Gameover>(Harness.Screen);
		Assert.Equal("didShare", Harness.Screen.customInputVal);
		Assert.Equal(10 + 100, GE_GameSettings.numCoins);

		// a second share of the same run: the run was banked and the share paid within 10 hours
		Open<UI_Screen_DidShare>();
		Program.Tap(100, 100);
		Assert.IsType<UI_Screen_Gameover>(Harness.Screen);
		Assert.Equal(110, GE_GameSettings.numCoins);
	}

	// ---- 7. double coins

	[Fact]
	public void DoubleCoinsTapHighPlaysTheVideoAndPaysDoubleTapLowAfterTheDelaySkips()
	{
		Harness.Boot();
		Run(20);
		Open<UI_Screen_DoubleCoins>();
		Assert.Contains("20", Texts());
		Program.Tap(Screen.width * 0.5f, Screen.height * 0.9f);
		Assert.IsType<UI_Screen_FullScreenAd>(Harness.Screen);
		Assert.Equal(2, GE_GameEngine.instance.coinMultiplier);
		Program.Wait(AdNetwork.VideoSeconds + 0.5f);
		Assert.IsType<UI_Screen_Gameover>(Harness.Screen);
		Assert.Equal(40, GE_GameSettings.numCoins);

		Run(5);
		MGMenuSystem.instance.openUIScreen<UI_Screen_DoubleCoins>();
		Program.Tap(Screen.width * 0.5f, Screen.height * 0.1f);
		Assert.IsType<UI_Screen_DoubleCoins>(Harness.Screen);
		Program.Wait(1.5f);
		Program.Tap(Screen.width * 0.5f, Screen.height * 0.1f);
		Assert.IsType<UI_Screen_Gameover>(Harness.Screen);
		Assert.Equal(45, GE_GameSettings.numCoins);
		Assert.Equal(1, GE_GameSettings.runsBetweenDoubleCoinOffer);
	}

	// ---- 8. everyplay

	[Fact]
	public void EveryplayToggleSwitchesLabelFrameStoredFlagAndOverride()
	{
		Harness.Boot();
		Open<UI_Screen_Everyplay>();
		MGBaseObject toggle = Sprites("gToggleBtn")[0];
		Assert.Contains(GE_CopyDeck.On, Texts());

		TapOn(toggle);
		Assert.Contains(GE_CopyDeck.Off, Texts());
		Assert.Equal(1, Frame(toggle));
		Assert.Equal(0, MGLocalStorage.getInt("useEveryplay", 1));
		Assert.False(GE_Main.instance.useEveryplayOverride);

		// reopened, it shows the stored state
		Open<UI_Screen_Everyplay>();
		toggle = Sprites("gToggleBtn")[0];
		Assert.Equal(1, Frame(toggle));
		TapOn(toggle);
		Assert.Contains(GE_CopyDeck.On, Texts());
		Assert.Equal(0, Frame(toggle));
		Assert.Equal(1, MGLocalStorage.getInt("useEveryplay", 1));
		Assert.True(GE_Main.instance.useEveryplayOverride);
	}

	// ---- 9. and 10. the social unlocks

	[Fact]
	public void FacebookUnlockStepsOpenThePageAndUnlockTheCarOnCarSelect()
	{
		Harness.Boot();
		string car = Data.Cars.StallionFacebook.DataID;
		MGMenuSystem.instance.openUIScreen<UI_Screen_FacebookUnlock>(car);
		Program.Wait(0.1f);
		Assert.Contains("Connecting with Facebook to authorise...", Texts());
		Program.Wait(1.1f);
		Assert.StartsWith("http://facebook.com/", Application.lastOpenedURL);
		Program.Wait(1f);
		Assert.Contains("Authorising...", Texts());
		Program.Wait(1f);
		Assert.Contains("Car Unlocked!", Texts());
		Assert.False(GE_GameSettings.isCarOwned(car));
		Program.Wait(0.6f);
		Assert.IsType<UI_Screen_CarSelect>(Harness.Screen);
		Assert.True(GE_GameSettings.isCarOwned(car));
	}

	[Fact]
	public void TwitterStepsOpenThePageAndUnlockTheCarOnCarSelect()
	{
		Harness.Boot();
		string car = Data.Cars.Stallion.DataID;
		MGMenuSystem.instance.openUIScreen<UI_Screen_Twitter>(car);
		Program.Wait(0.1f);
		Assert.Contains("(STEP 1/4) Checking Twitter...", Texts());
		Assert.Equal(1, MGLocalStorage.getInt("twitterSafeGuard"));
		Program.Wait(2.1f);
		Assert.Contains(Texts(), t => t.StartsWith("(STEP 2/4) Authorize Twitter"));
		Program.Wait(2f);
		Assert.Contains(Texts(), t => t.StartsWith("(STEP 3/4) Taking you to Twitter"));
		Assert.DoesNotContain("twitter.com", Application.lastOpenedURL ?? "");
		Program.Wait(2f);
		Assert.StartsWith("http://twitter.com/", Application.lastOpenedURL);
		Program.Wait(1f);
		Assert.Contains(Texts(), t => t.StartsWith("(STEP 4/4) Checking to see if following"));
		Program.Wait(2f);
		Assert.Contains("Car Unlocked!", Texts());
		Program.Wait(0.8f);
		Assert.IsType<UI_Screen_CarSelect>(Harness.Screen);
		Assert.True(GE_GameSettings.isCarOwned(car));
	}

	// ---- 11. the full-screen ad

	[Fact]
	public void FullScreenAdRewardedKeepsTheMultiplierATapAfterThreeSecondsOrNoVideoDropsIt()
	{
		Harness.Boot();
		Run(1);
		UI_Screen_FullScreenAd.followUpScreen = typeof(UI_Screen_Credits);

		GE_GameEngine.instance.coinMultiplier = 2;
		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>("reward");
		Program.Wait(AdNetwork.VideoSeconds + 0.5f);
		Assert.IsType<UI_Screen_Credits>(Harness.Screen);
		Assert.Equal(2, GE_GameEngine.instance.coinMultiplier);

		// no video: a tap before three seconds stays, one after drops the doubling
		AdNetwork.NoVideo = true;
		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>("reward");
		Program.Tap(100, 100);
		Assert.IsType<UI_Screen_FullScreenAd>(Harness.Screen);
		Program.Wait(3f);
		Program.Tap(100, 100);
		Assert.IsType<UI_Screen_Credits>(Harness.Screen);
		Assert.Equal(1, GE_GameEngine.instance.coinMultiplier);

		// no video and no tap: dropped after 31 seconds
		GE_GameEngine.instance.coinMultiplier = 2;
		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>("reward");
		Program.Wait(30.5f);
		Assert.IsType<UI_Screen_FullScreenAd>(Harness.Screen);
		Program.Wait(1f);
		Assert.IsType<UI_Screen_Credits>(Harness.Screen);
		Assert.Equal(1, GE_GameEngine.instance.coinMultiplier);

		// left by a tap while the video plays: its late events, and those of the screens before, act no more
		AdNetwork.NoVideo = false;
		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>("reward");
		Program.Wait(3.5f);
		Program.Tap(100, 100);
		UI_Screen_FullScreenAd.followUpScreen = typeof(UI_Screen_Launch);
		GE_GameEngine.instance.coinMultiplier = 2;
		Program.Wait(AdNetwork.VideoSeconds);
		Assert.IsType<UI_Screen_Credits>(Harness.Screen);
		Assert.Equal(2, GE_GameEngine.instance.coinMultiplier);
	}

	// ---- 12. level select

	[Fact]
	public void LevelSelectShowsTheCarLocksBannersCountsDownAndStartsLevels()
	{
		Harness.Boot();
		string car = GE_Assets.instance.loadedCars.Keys.First();
		GE_GameSettings.selectedCar = car;
		GE_GameSettings.addToTotalDistance(GE_GameSettings.distanceRequiredForForest * 10);
		Open<UI_Screen_LevelSelect>();
		Assert.Contains(GE_Assets.instance.loadedCars[car].carDisplayName, Texts());

		// the distance driven unlocked the forest only
		Assert.NotNull(Sprites("gGKBanner")[0].GetComponent<BoxCollider>());
		Assert.NotNull(Sprites("gForestBanner")[0].GetComponent<BoxCollider>());
		Assert.Null(Sprites("gCityBanner")[0].GetComponent<BoxCollider>());
		Assert.Null(Sprites("gIceBanner")[0].GetComponent<BoxCollider>());
		Assert.Equal(2, Sprites("gLockIcon").Count);
		Assert.Contains(GE_CopyDeck.FreeCar, Texts());
		Assert.Contains(Texts(), t => System.Text.RegularExpressions.Regex.IsMatch(t, @"^00:0[0-4]:[0-5]\d$"));

		// a banner goes through level load to that level
		Vector3 forest = OnScreen(Sprites("gForestBanner")[0]);
		Input.SetMouse(forest, true);
		EngineLoop.Step(1);
		Input.SetMouse(forest, false);
		EngineLoop.Step(1);
		Assert.IsType<UI_Screen_LevelLoad>(Harness.Screen);
		Assert.Equal(LEVEL_TYPE.forest, GE_Main.instance.pendingLevelType);
		Program.Wait(0.5f);
		Assert.IsType<UI_Screen_Gameplay>(Harness.Screen);
		Assert.Equal(LEVEL_TYPE.forest, GE_GameEngine.instance.levelType);
		Assert.Equal(ENGINE_MODE.gameplay, GE_GameEngine.instance._currentMode);

		// T starts the tutorial
		Open<UI_Screen_LevelSelect>();
		Program.Key("T");
		Assert.IsType<UI_Screen_Gameplay>(Harness.Screen);
		Assert.Equal(LEVEL_TYPE.tutorial, GE_GameEngine.instance.levelType);

		// the car opens car select, back goes to the main menu
		Open<UI_Screen_LevelSelect>();
		// the car's touch area, at a corner clear of the back button and the first banner
		Bounds carArea = Sprites("gBtnPlay")[0].GetComponent<BoxCollider>().bounds;
		Vector3 carAt = Harness.Screen.screenCamera.WorldToScreenPoint(carArea.max - new Vector3(50, 50, 0));
		Program.Tap(carAt.x, carAt.y);
		Assert.IsType<UI_Screen_CarSelect>(Harness.Screen);
		Open<UI_Screen_LevelSelect>();
		Back();
		Assert.IsType<UI_Screen_MainMenu>(Harness.Screen);

		// with every level open, a turned banner takes only its own taps
		GE_GameSettings.addToTotalDistance(GE_GameSettings.distanceRequiredForIce * 10);
		Open<UI_Screen_LevelSelect>();
		TapOn(Sprites("gCityBanner")[0]);
		Program.Wait(0.5f);
		Assert.Equal(LEVEL_TYPE.city, GE_GameEngine.instance.levelType);
	}

	[Fact]
	public void NewPlayerGetsAFirstCarThatLevelSelectShowsAndStartsARunWith()
	{
		Harness.Boot();
		string first = MGLocalStorage.getString("firstCar");
		MGMenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>();
		Program.Wait(2);
		Assert.IsType<UI_Screen_LevelSelect>(Harness.Screen);
		Assert.Contains(GE_Assets.instance.loadedCars[first].carDisplayName, Texts());
		TapOn(Sprites("gForestBanner")[0]);
		Assert.IsType<UI_Screen_LevelSelect>(Harness.Screen);
		TapOn(Sprites("gGKBanner")[0]);
		Program.Wait(0.5f);
		Assert.IsType<UI_Screen_Gameplay>(Harness.Screen);
		Assert.Equal(first, GE_GameEngine.instance.activeCar.carDataID);

		Assert.True(GE_GameSettings.isCarOwned(first));
		Assert.Equal(1, GE_GameSettings.numCarsOwned);
		MGLocalStorage.setInt("carOwned_" + first, 0);
		Assert.True(Data.Cars.ToArray().First(r => r.DataID == first).IsFreeButLocked());
		GE_GameSettings.unlockCar(first);
		Harness.Restart();
		Assert.Equal(first, MGLocalStorage.getString("firstCar"));
		Assert.Equal(1, GE_GameSettings.numCarsOwned);
	}

	// ---- 13. replay

	[Fact]
	public void ReplayScrubsOrbitsZoomsAndShares()
	{
		Harness.Boot();
		Run(3);
		GE_PlayerCar car = GE_GameEngine.instance.activeCar;
		for (int i = 0; i < 60; i++)
		{
			car.transform.position += new Vector3(0, 0, 10);
			EngineLoop.Step(1);
		}
		UI_Screen_Replay replay = Open<UI_Screen_Replay>();
		Assert.Equal(ENGINE_MODE.replay, GE_GameEngine.instance._currentMode);

		// scrubbing on the time bar moves the replay point
		Vector3 bar = OnScreen(Sprites("gTimerBar")[0]);
		Program.Drag(bar.x, bar.y, bar.x + 300, bar.y);
		Assert.Equal(1f, replay.targetTime);
		Assert.Equal(600f, car.transform.position.z, 1);
		Program.Drag(bar.x, bar.y, bar.x - 400, bar.y);
		Assert.Equal(0f, replay.targetTime);
		Assert.True(car.transform.position.z < 20);

		// dragging elsewhere orbits and raises the camera within its bound, and ends the auto orbit
		float orbit = GE_GameEngine.instance.replayOrbitAdjustTarget;
		Program.Drag(600, 700, 700, 300);
		Assert.InRange(GE_GameEngine.instance.replayOrbitAdjustTarget, orbit + 0.099f, orbit + 0.102f);
		Assert.Equal(0.25f, GE_GameEngine.instance.replayCamHeightAdjustTarget);
		Assert.Equal(1f, MGLocalStorage.getFloat("didAutoShareOrbit"));
		orbit = GE_GameEngine.instance.replayOrbitAdjustTarget;
		Program.Wait(1);
		Assert.Equal(orbit, GE_GameEngine.instance.replayOrbitAdjustTarget);

		// pinches and the wheel zoom within their bounds
		Pinch(300);
		Assert.Equal(1.33f, GE_GameEngine.instance.replayCamZoomAdjust);
		Pinch(-300);
		Assert.Equal(-0.33f, GE_GameEngine.instance.replayCamZoomAdjust);
		Program.Wheel(-100);
		Assert.Equal(-0.5f, GE_GameEngine.instance.replayCamZoomAdjust);
		Program.Wheel(2);
		Assert.Equal(-0.4f, GE_GameEngine.instance.replayCamZoomAdjust, 3);

		// share: the picture with a line of the share sheet, the achievement, then did-share
		string distance = GE_GameEngine.instance.getDisplayPlayerDist().ToString();
		string day = DateTime.Now.DayOfWeek.ToString();
		List<string> lines = Data.shareText.Cast<Types.ShareText>().Select(t => t.shareString.Replace("^", distance).Replace("*", day)).ToList();
		TapOn(Sprites("btnShareForCoins")[0]);
		Assert.NotNull(AndroidSocialGate.LastImage);
		Assert.Contains(AndroidSocialGate.LastMessage, lines);
		Assert.Equal(100f, GameCenterManager.Achievements[Data.achievement.share_photo]);
		Program.Wait(1.5f);
		Assert.IsType<UI_Screen_DidShare>(Harness.Screen);

		// a share from the next replay screen completes for that screen alone
		Open<UI_Screen_Replay>();
		List<LogType> logs = new List<LogType>();
		Application.LogCallback heard = (msg, trace, type) => logs.Add(type);
		Application.logMessageReceived += heard;
		TapOn(Sprites("btnShareForCoins")[0]);
		Application.logMessageReceived -= heard;
		Assert.DoesNotContain(LogType.Error, logs);
		Program.Wait(1.5f);
		Assert.IsType<UI_Screen_DidShare>(Harness.Screen);
	}

	// two fingers moving apart (or together) by d pixels each
	static void Pinch(float d)
	{
		Vector2 a = new Vector2(400, 400), b = new Vector2(900, 400), da = new Vector2(-d, 0), db = new Vector2(d, 0);
		Input.SetTouches(new Touch(0, a, Vector2.zero, TouchPhase.Began), new Touch(1, b, Vector2.zero, TouchPhase.Began));
		EngineLoop.Step(1);
		Input.SetTouches(new Touch(0, a + da, da, TouchPhase.Moved), new Touch(1, b + db, db, TouchPhase.Moved));
		EngineLoop.Step(1);
		Input.SetTouches(new Touch(0, a + da, Vector2.zero, TouchPhase.Ended), new Touch(1, b + db, Vector2.zero, TouchPhase.Ended));
		EngineLoop.Step(1);
		Input.SetTouches();
		EngineLoop.Step(1);
	}

	// ---- 14. languages

	[Fact]
	public void ChoosingALanguageStoresItRefreshesFontsAndOpensSettings()
	{
		Harness.Boot();
		// the screen class is internal to the game, so it is opened by its type
		MGMenuSystem.instance.openUIScreen(typeof(GE_Main).Assembly.GetType("UI_Screen_Languages"));
		Program.Wait(2);
		Assert.Contains(Data.copy.setting_languagetranslated.GetCopy(DTranslation.eLanguage.ja), Texts());
		// the fourth button of the left column is Japanese
		MGBaseObject ja = Sprites("gToggleBtn").OrderBy(b => b.x).ThenByDescending(b => b.y).ElementAt(3);
		TapOn(ja);
		Assert.IsType<UI_Screen_Settings>(Harness.Screen);
		Assert.Equal("ja", MGLocalStorage.getString("chosenLanguage"));
		Assert.Equal(GE_Assets.instance.GetFont_roboto(DTranslation.eLanguage.ja), GE_Assets.instance.font_DINAlternateBold);
		Assert.Equal(Data.copy.on.GetCopy(DTranslation.eLanguage.ja), GE_CopyDeck.On);
	}
}
