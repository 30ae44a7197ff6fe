/*
 * Builds the daily check-in screen. It reads how many days have passed since the last play and
 * re-sets the check-in record. It then stacks five reward rows down the screen and lights those
 * the player's day count has reached. _yStack carries a vertical cursor from the intro text
 * through each addDayRow call, so rows must be added top to bottom. The closing control depends on
 * whether the main menu has been visited yet.
 */
using UnityEngine;

public class UI_Screen_DailyRewards : UI_Screen_Thumbdrift_Base
{
	
	/// <summary>
	/// Y position where the next row is placed; addDayRow uses it and then lowers it.
	/// </summary>
	private float _yStack;
	
	public UI_Screen_DailyRewards()
	{
		
	}
	
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		// intro copy.
		MGTextField _tf =
			createText("Come back each day for rewards!", MGTextField.hAlign.center, MGTextField.vAlign.center, null, null,
					   42, rightBorder);
		_tf.y = topBorder - 250f;
		_yStack = _tf.y - _tf.h2 - 175f;
		
		// grab values.
		int _days = GE_GameSettings.GetDaysSinceLastPlayed();
		// Both values are read before updateDailyRewardsCheckin re-sets the record, so they
		// describe the gap since the previous check-in. For example, 30 hours since it marks the
		// streak as broken.
		GE_Main.instance.checkinDays = _days;
		GE_Main.instance.checkinStreakBroken = GE_GameSettings.timeSinceDailyLastRewardsCheckin.TotalHours >= 24;
		
		// re-set user's record.
		GE_GameSettings.updateDailyRewardsCheckin();
		GE_Main.instance.checkinUpdateSequenceEnabled = true;
		
		// build level rows.
		addDayRow(GE_CopyDeck.DailyRewardsDay1Title, GE_CopyDeck.DailyRewardsDay1Copy,	GE_GameSettings.dailyRewardDay2,		(_days >= 2)); 
		addDayRow(GE_CopyDeck.DailyRewardsDay2Title, GE_CopyDeck.DailyRewardsDay2Copy,	GE_GameSettings.dailyRewardDay3, 	(_days >= 3));
		addDayRow(GE_CopyDeck.DailyRewardsDay3Title, GE_CopyDeck.DailyRewardsDay3Copy,	GE_GameSettings.dailyRewardDay4, 	(_days >= 4));
		addDayRow(GE_CopyDeck.DailyRewardsDay4Title, GE_CopyDeck.DailyRewardsDay4Copy,	GE_GameSettings.dailyRewardDay5, 	(_days >= 5));
		addDayRow(GE_CopyDeck.DailyRewardsDay5Title, GE_CopyDeck.DailyRewardsDay5Copy,	GE_GameSettings.dailyRewardDay6, 	(_days >= 6));
		
		// controls.
		if (GE_Main.instance.hasVisitedMainMenu == false)
		{
			MGTextField _tfCat = createText("COOL! ONWARD!", MGTextField.hAlign.center, 
				MGTextField.vAlign.center, Color.white, GE_Assets.instance.font_DINAlternateBold);
			_tfCat.rz = 0.0f;
			_tfCat.y = bottomBorder + _tfCat.h2 + 100;
			setObjectInteraction(_tfCat, handleOnward, MGUIInteraction.interactionPhase.up, 3f);			
		}
		else
		{
			createBackBtn();
		}
	}
	
	
	private void handleOnward(MGUIInteraction uii)
	{
		MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>();
	}
	
	
	private void addDayRow(string dayTitleCopy, string descCopy, int numCoins, bool lit)
	{
		Color _colorBG = GE_Assets.instance.color_UI_darkGrey;
		Color _colorText = Color.white;
		Color _colorTextDay = Color.white;
		Color _colorTextCoins = GE_Assets.instance.color_UI_gold;
		
		// Lit rows switch to a gold fill with black text. Unlit rows keep a dark grey fill, white
		// text and gold coin figures.
		if (lit == true)
		{
			_colorText = Color.black;
			_colorTextDay = Color.black;
			_colorTextCoins = Color.black;
			
			_colorBG = GE_Assets.instance.color_UI_gold;
		}
		
		int _fontSizeDesc = 30;
		int _fontSizeDay = _fontSizeDesc;
		
		// base fill.
		MGBaseObject _row =
			addHorizontalSlamItem("gDailyRow", new Vector3(0,_yStack,0));

		MGMeshUtil.setMeshColor(_row, _colorBG, false, false);

		// day number.
		MGTextField _tfDay =
			createText(dayTitleCopy, MGTextField.hAlign.left, MGTextField.vAlign.center, _colorTextDay,
						null, _fontSizeDay);
		_tfDay.x = leftBorder + 80f;
		// The title is centred just below the row's top edge: its half height plus 20 units under
		// _yStack.
		_tfDay.y = _yStack - _tfDay.h2 - 20f;
		// The text is shifted 50 units in z, off the row fill's plane.
		_tfDay.z -= 50;
		
		// desciption.
		MGTextField _tfDesc =
			createText(descCopy, MGTextField.hAlign.left, MGTextField.vAlign.center, _colorText, null, _fontSizeDesc);
		_tfDesc.x = leftBorder + 80f;
		// The description sits directly under the title: the title's centre minus both half
		// heights.
		_tfDesc.y = _tfDay.y - _tfDay.h2 - _tfDesc.h2;
		_tfDesc.z -= 50;
		
		// coin value.
		MGTextField _tfCoin =
			createText(numCoins.ToString(), MGTextField.hAlign.center, MGTextField.vAlign.center, _colorTextCoins, GE_Assets.instance.englishFont, 60);
		_tfCoin.x = rightBorder - _tfCoin.w2 - 80f;
		// The row slants, so the coin figure at the right edge is raised by the slant's y
		// component times rightBorder, less 15.
		_tfCoin.y = _yStack + (slantForward * rightBorder).y - 15f;
		_tfCoin.z -= 50;
		
		// coin icon.
		MGBaseObject _objCoin = createSprite("gCoinIcon");
		_objCoin.setCurrentFrame(1);
		_objCoin.s = 0.45f;
		// The icon sits left of the coin figure, separated by both half widths plus 20 units.
		_objCoin.x = _tfCoin.x - _tfCoin.w2 - _objCoin.w2 - 20;
		_objCoin.y = _tfDay.y + 80f;

		// final adjustments.
		_yStack -= (_row.h + 6f);
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
