using UnityEngine;



/// <summary>
/// Plays a rewarded video and then opens followUpScreen, or the game-over screen when
/// followUpScreen is null.
/// </summary>
public class UI_Screen_FullScreenAd : UI_Screen_Thumbdrift_Base
{
	public static System.Type followUpScreen;

	private float _adTimer = 0;
	private bool _adOpened = false;
	private bool _rewardCallbackSuccess;

	public UI_Screen_FullScreenAd()
	{
	}

	public override void init()
	{
		base.init();

		_triggerMenuMusic = false;

		validInScreenNavTrail = false;
	}

	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		_uiCamera.clearFlags = CameraClearFlags.SolidColor;
		
		_bg.visible = false;
		
		// dont let anything new be animated in.
		UI_Screen_Thumbdrift_Base.animatedUIEnabledOnNewObjects = false;
	}
	
	public override void openScreen()
	{
		_adOpened = false;
		_rewardCallbackSuccess = false;

		// Handlers are subscribed before ShowRewardVideo so events raised straight away are still
		// caught. Each handler unsubscribes itself when it fires, and all go when the screen moves on.
		GE_Advertising.OnRewardAdOpened += handleStart;
		GE_Advertising.OnRewardAdFinished += handleFinish;
		GE_Advertising.OnRewardAdRewarded += handleRewarded;

		GE_Advertising.ShowRewardVideo();

		_adTimer = 0.0f;
		
		base.openScreen();
	}
	
	void handleStart()
	{
		GE_Advertising.OnRewardAdOpened -= handleStart;

		MGSoundManager.instance.ChangeMusicVolume(0.0f);

		_adOpened = true;
	}

	void handleFinish()
	{
		GE_Advertising.OnRewardAdFinished -= handleFinish;

		if (MGLocalStorage.getInt("musicOn", 1) > 0)
		{
			MGSoundManager.instance.ChangeMusicVolume(1.0f);
		}

		// The reward flag is passed on; if the reward event has not arrived before the finish
		// event, the doubling is undone.
		GoToFollowupScreen(_rewardCallbackSuccess);
	}

	void handleRewarded()
	{
		GE_Advertising.OnRewardAdRewarded -= handleRewarded;
		
		_rewardCallbackSuccess = true;
	}
	
	public override bool handleUp (int tID, Vector3 tPosition)
	{
		bool _result = base.handleUp(tID, tPosition);
		
		// After 3 seconds a tap leaves the screen and drops the doubling, even while the ad is
		// playing.
		if (_adTimer > 3f)
		{
			GoToFollowupScreen(false);
		}
		return _result;
	}
	
	public override void Update()
	{
		base.Update();
		
		_adTimer += MGTime.deltaTime;
		
		// if for some reason the ad fails to show.
		if (_adTimer > 31.0f && _adOpened == false)
		{
			GoToFollowupScreen(false);
		}
	}

	private void GoToFollowupScreen(bool watchedAdEntirely = true)
	{
		Debug.LogWarning("FINISHED WATCHING AD? " + watchedAdEntirely);

		GE_Advertising.OnRewardAdOpened -= handleStart;
		GE_Advertising.OnRewardAdFinished -= handleFinish;
		GE_Advertising.OnRewardAdRewarded -= handleRewarded;

		if (watchedAdEntirely == false && GE_GameEngine.instance != null)
		{
			// This is the only place the doubling set on the coin doubler screen is cancelled.
			GE_GameEngine.instance.coinMultiplier = 1;
		}

		watchedAdEntirely = false;

		if (followUpScreen != null)
		{
			MGMenuSystem.instance.openUIScreen(followUpScreen);
		}
		else
		{
			MGMenuSystem.instance.openUIScreen<UI_Screen_Gameover>();
		}
	}
}
