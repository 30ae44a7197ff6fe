using UnityEngine;



/// <summary>
/// In-race overlay, with no background so the race shows through. instance is set while the screen
/// is open, so mission checks can show a passed mission and its reward.
/// </summary>
public class UI_Screen_Gameplay : UI_Screen_Thumbdrift_Base
{
	private static UI_Screen_Gameplay _instance;
	public static UI_Screen_Gameplay instance { get { return _instance; } }
	
	private MGTextField _missionText;
	private MGTextField _rewardText;
	
	public override void init()
	{
		base.init();
		
		_triggerMenuMusic = false;
		validInScreenNavTrail = false;
	}
	
	
	protected override void createScreenArrangement()
	{
		_useBG = false;
		
		base.createScreenArrangement();
	}
	
	
	public override void openScreen()
	{
		base.openScreen();
		
		_instance = this;
		
		// A new run: its coins have not been banked yet.
		UI_Screen_Gameover.runCoinsBanked = false;
	}
	
	
	public override void closeScreen()
	{
		base.closeScreen();
		
		if (_instance == this)
		{
			_instance = null;
		}
	}
	
	
	public void showMissionPassed(GE_MissionItem mission)
	{
		if (_missionText != null)
		{
			_missionText.destruct();
		}
		if (_rewardText != null)
		{
			_rewardText.destruct();
		}
		
		_missionText = createText("MISSION " + mission.missionNum + " PASSED!", MGTextField.hAlign.center, MGTextField.vAlign.center,
								  GE_Assets.instance.color_UI_gold, null, 48);
		_missionText.y = topBorder - _missionText.h2 - 120;
		
		_rewardText = createText("+" + mission.getReward().ToString("n0"), MGTextField.hAlign.center, MGTextField.vAlign.center,
								 Color.white, GE_Assets.instance.englishFont, 60);
		_rewardText.y = _missionText.y - _missionText.h2 - _rewardText.h2 - 10;
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
