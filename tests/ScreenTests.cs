using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 7's fourteen screen flows, each run as a player runs it: the game booted, the screen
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
		Assert.Equal("http://facebook.com/zentatix", Application.lastOpenedURL);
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
		Assert.Contains("(STEP 2/4) Authorize Twitter to use ThumbDrift...", Texts());
		Program.Wait(2f);
		Assert.Contains("(STEP 3/4) Taking you to Twitter to follow @zentatix", Texts());
		Assert.Null(Application.lastOpenedURL);
		Program.Wait(2f);
		Assert.Equal("http://twitter.com/zentatix", Application.lastOpenedURL);
		Program.Wait(1f);
		Assert.Contains("(STEP 4/4) Checking to see if following @zentatix", Texts());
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
	}
}
