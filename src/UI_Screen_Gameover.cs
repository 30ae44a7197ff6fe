using UnityEngine;



/// <summary>
/// End of a run: banks the run's coins once (a doubled run pays double) and shows the balance, with
/// a back button. Opened with "didShare" after a share, it also pays the share coins when the player
/// is eligible.
/// </summary>
public class UI_Screen_Gameover : UI_Screen_Thumbdrift_Base
{
	/// <summary>
	/// Cleared when the gameplay screen opens for a new run, so reopening game over after a replay or
	/// a share does not pay the run again.
	/// </summary>
	public static bool runCoinsBanked = false;
	
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		createBackBtn();
		
		if (runCoinsBanked == false && GE_GameEngine.instance != null)
		{
			runCoinsBanked = true;
			GE_GameSettings.addCoins(GE_GameEngine.instance.getNumCoinsTotal());
		}
		
		if (_customInputVal == "didShare" && GE_GameSettings.eligibleForShareCoins)
		{
			GE_GameSettings.redeemCoinsForSharing();
		}
		
		MGBaseObject _bsCoin = createSprite("gCoinIcon");
		MGTextField _tsfCoins = createText(GE_GameSettings.numCoins.ToString("n0"), MGTextField.hAlign.center, MGTextField.vAlign.center,
										   Color.white, GE_Assets.instance.englishFont, 100);
		_bsCoin.s = 0.5f;
		_bsCoin.transform.position = _tsfCoins.transform.position - slantForward * (_tsfCoins.w2 + _bsCoin.w2 + 15);
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
