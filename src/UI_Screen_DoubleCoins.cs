/*
 * This screen follows a race and offers to double the coins earned by watching a rewarded ad.
 * createScreenArrangement shows race plus mission coins and a swaying offer button. Taps in the
 * upper part of the screen go to handleDouble, which sets the engine's multiplier to 2, resets the
 * ad counters and opens the full-screen ad screen. Taps in the lower part, after a short delay, go
 * to handleSkip, as does the back button; it bumps those counters and opens game over. Update
 * counts the delay, reveals the continue prompt and animates the button.
 */
using UnityEngine;



public class UI_Screen_DoubleCoins : UI_Screen_Thumbdrift_Base
{

	/// <summary>
	/// Seconds since the arrangement was built. It gates both skipping and the tap-to-continue
	/// prompt.
	/// </summary>
	private float _spawnTimer = 0;
	
	private MGButton _btnDoubleCoins;
	private MGBaseObject _tapToContinue;
	private float _animationRate;
	/// <summary>
	/// The sway offset applied last frame. It is removed before the next one is added, so the
	/// button never drifts.
	/// </summary>
	private float _doublerSwayX;
	/// <summary>
	/// Seconds before a lower tap can skip and before the continue prompt appears.
	/// </summary>
	private float _timeWaitBeforeSkip = 1.35f;
	
	public UI_Screen_DoubleCoins()
	{
	}

	public override void init()
	{
		base.init();
		
		validInScreenNavTrail = false;
		_triggerMenuMusic = false;
		
		_handleBackButton = true;
	}
	
	protected override void createScreenArrangement()
	{
		// Reset here so each showing starts its own skip delay and sway phase.
		_spawnTimer = 0;
		resetAnimationData();
		
		// handleDouble deactivates this object, so it is switched back on whenever the screen is
		// built.
		if (GE_GameEngine.instance != null)
			GE_GameEngine.instance.gameObject.SetActive(true);
		
		//Black Background
		MGBaseObject _bsBlack = addHorizontalSlamItem("g256Square", new Vector3(0, (topBorder / 2.0f) + 200, 25.0f));
		MGMeshUtil.setMeshColor(_bsBlack, new Color(0, 0, 0, 0.5f));
		// The scale is twice the screen width over 256, doubled again. With rightBorder 540 that
		// gives 8.4375.
		_bsBlack.sx = (rightBorder * 2) / 256.0f * 2;
		_bsBlack.sy = 3;
		
		//Get Total Coins Collected
		int _numCoinsCollected = 0;
		int _numMissionCoins = 0;
		
		if (GE_GameEngine.instance != null)
		{
			_numCoinsCollected += GE_GameEngine.instance.getNumCoinsCollected();
			_numMissionCoins += GE_GameEngine.instance.getNumCoinsFromMission();
		}
		
		
		//Collected Coins Text
		MGTextField _tsfCollected = createText(GE_CopyDeck.Collected.ToUpper(), MGTextField.hAlign.center, MGTextField.vAlign.center,
				                                GE_Assets.instance.color_UI_gold, null, 48);
		_tsfCollected.y = topBorder - _tsfCollected.h - 55;
		
		//Total Coins Icon & Text
		MGBaseObject _bsCoin = createSprite("gCoinIcon");
		// Shows race coins plus mission coins in "n0" format: group separators and no decimals,
		// e.g. 12345 becomes 12,345 under an English culture.
		MGTextField _tsfCoins = createText((_numCoinsCollected + _numMissionCoins).ToString("n0"), MGTextField.hAlign.center, MGTextField.vAlign.center,
		                                  Color.white, GE_Assets.instance.englishFont, 164);
		
		// The text is shifted along the slant by half the coin's width plus 6, so the icon placed
		// next fits to its left.
		_tsfCoins.x = slantForward.x * (_bsCoin.w2 + 6);
		_tsfCoins.y = _tsfCollected.y - _tsfCollected.h2 - _tsfCoins.h2 - slantForward.y * (_bsCoin.h2 + 6) + 35;
		
		_bsCoin.s = 0.7f;
		// The coin is moved back along the slant by half the text width, half its own width and 15
		// units.
		_bsCoin.transform.position = _tsfCoins.transform.position - slantForward * (_tsfCoins.w2 + (_bsCoin.w2 + 15));
		
		
		//Toggle Button
		MGBaseObject _bsToggleHolder = createSprite("gToggleBtn_f0002");
		_bsToggleHolder.sx = (rightBorder * 2.05f) / _bsToggleHolder.w + 2;
		_bsToggleHolder.rz = MathLib.degreesToRadians(7.0f);
		_bsToggleHolder.sy *= 2;
		_bsToggleHolder.x += _bsToggleHolder.w2 * 0.1f;
		_bsToggleHolder.ly = 163;
		
		//Toogle Holder Text
		MGTextField _tsfToggleText = createText(GE_CopyDeck.DoubleCoinsSubline, MGTextField.hAlign.right, MGTextField.vAlign.center,
		                                  Color.white, null, 50, rightBorder * 0.9f);
		
		_tsfToggleText.ly = _bsCoin.ly - _bsCoin.h2 - _tsfToggleText.h2 - 255;
		_tsfToggleText.lx = -135;
		_tsfToggleText.ly = 187;
		_tsfToggleText.lz = -5;
		
		// scale to fit within the bg.
		ScaleTextFitObject(_tsfToggleText, _bsToggleHolder, 0.24f, 0.56f);
		
		
		//Button
		_btnDoubleCoins = createButtonSprite("gBtnMiniBlack", handleDouble, string.Empty, -1, 2.25f);
		_btnDoubleCoins.x = 60;
		_btnDoubleCoins.ly = 291;
		_btnDoubleCoins.lz = -60;
		_btnDoubleCoins.s = 1.67f;
		
		//Purchase Backing
		MGBaseObject _bsPurchase = createSprite("gPurchaseBtn");
		// Parts parented to the button take local coordinates after parenting, so they follow
		// AnimateDoubler's sway and tilt.
		_bsPurchase.transform.SetParent(_btnDoubleCoins.transform);
		_bsPurchase.lx = 50;
		_bsPurchase.ly = -6;
		_bsPurchase.lz = 5;
		_bsPurchase.s = 1.14f;
		
		//Play Icon
		MGBaseObject _bsPlayIcon = createSprite("gBtnPlayIcon");
		_bsPlayIcon.transform.SetParent(_btnDoubleCoins.transform);
		_bsPlayIcon.lx = 120;
		_bsPlayIcon.ly = 8;
		_bsPlayIcon.lz = -37;
		_bsPlayIcon.s = 0.187f;
		
		//"X"
		MGTextField _tsfX = createText("X", MGTextField.hAlign.center, MGTextField.vAlign.center, 
		                                  GE_Assets.instance.color_UI_gold, GE_Assets.instance.englishFont, 58, rightBorder * 1.25f);
		
		_tsfX.transform.position = _btnDoubleCoins.transform.position + slantForward * (_tsfX.w2);
		_tsfX.transform.SetParent(_btnDoubleCoins.transform);
		_tsfX.lx = -2.3f;
		_tsfX.ly = -0.7f;
		_tsfX.lz = -45;
		_tsfX.s = 0.8f; 
		_tsfX.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.3f, -0.7f);
		_tsfX.GetComponent<RectTransform>().sizeDelta = new Vector2(34, 75);
		
		//"2"
		MGTextField _tsfDoubleCoins = createText("2", MGTextField.hAlign.center, MGTextField.vAlign.center, Color.white, GE_Assets.instance.englishFont, 100, rightBorder * 1.25f);
		_tsfDoubleCoins.transform.position = _tsfX.transform.position + slantForward * (_tsfDoubleCoins.w2 + _tsfX.w2);
		_tsfDoubleCoins.transform.SetParent(_btnDoubleCoins.transform);
		_tsfDoubleCoins.lx = 28; 
		_tsfDoubleCoins.ly = 90; 
		_tsfDoubleCoins.lz = 0;
		_tsfDoubleCoins.s = 0.8f;
		_tsfDoubleCoins.GetComponent<RectTransform>().anchoredPosition = new Vector2(38, 11);
		_tsfDoubleCoins.GetComponent<RectTransform>().sizeDelta = new Vector2(52, 129);
		
		//Fake Coins 
		MGBaseObject _bsFakeCoin = createSprite("gCoinIcon", null);
		_bsFakeCoin.s = 0.65f;
		_bsFakeCoin.transform.position = _btnDoubleCoins.transform.position - slantForward * (_btnDoubleCoins.w2 - _bsFakeCoin.w2 - 35) + new Vector3(0,-5);
		_bsFakeCoin.z -= 50;
		_bsFakeCoin.transform.SetParent(_btnDoubleCoins.transform);
		_bsFakeCoin.lx = -54;
		_bsFakeCoin.ly = -5; 
		_bsFakeCoin.lz = -50;
		_bsFakeCoin.s = 0.4f;
		
		MGBaseObject _bsFakeCoin2 = createSprite("gCoinIcon", null);
		_bsFakeCoin2.s = 0.65f;
		_bsFakeCoin2.x = _bsFakeCoin.x - 10;
		_bsFakeCoin2.y = _bsFakeCoin.y + 10;
		_bsFakeCoin2.transform.SetParent(_btnDoubleCoins.transform);
		_bsFakeCoin2.lx = -36.8f;
		_bsFakeCoin2.ly = -9.4f;
		_bsFakeCoin2.lz = -21;
		_bsFakeCoin2.s = 0.4f;
		
		//Tap To Continue
		_tapToContinue = createSprite("gTapToContinue");
		_tapToContinue.y = bottomBorder + _tapToContinue.h2 + 50;
		_tapToContinue.visible = false;

	}
	
	private void handleHome(MGUIInteraction uii)
	{
		GE_Main.instance.closeGame(false, true);
		MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>();
	}
	
	private void handleShare(MGUIInteraction uii)
	{
	}
	
	private void handleDouble(MGUIInteraction uii)
	{
		// set multiplier.
		if (GE_GameEngine.instance != null)
		{
			// The doubling stays only if the full-screen ad screen gets its reward. Otherwise that
			// screen puts the multiplier back to 1 when it moves on.
			GE_GameEngine.instance.coinMultiplier = 2;
			GE_GameEngine.instance.gameObject.SetActive(false);
		}
		
		// analytics.
		GE_Analytics.DoubleCoins(GE_GameEngine.instance != null ? GE_GameEngine.instance.getNumCoinsTotal() : 0, GE_GameSettings.numCoins, GE_GameSettings.numCarsOwned);
		
		// update variables.
		GE_Main.instance.timeSinceLastAd = 0;
		GE_GameSettings.currentNumAdlessRaces = 0;
		GE_GameSettings.runsBetweenDoubleCoinOffer = 0;
		GE_GameSettings.bonusAdFreeBuffer = 1;
		
		// show ad.
		MGMenuSystem.instance.openUIScreen<UI_Screen_FullScreenAd>("reward");
	}
	
	private void handleAchievements(MGUIInteraction uii)
	{
		GE_Main.instance.closeGame(false, true);
		MGMenuSystem.instance.openUIScreen<UI_Screen_GameSocial>();
	}
	
	private void handleCustomise(MGUIInteraction uii)
	{
		GE_Main.instance.closeGame(false, true);
		MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>();
	}
	
	private void handleEveryplay(MGUIInteraction uii)
	{
	}
	
	/// <summary>
	/// A back press is treated as a skip, with the same analytics and counter updates.
	/// </summary>
	protected override void handleBack (MGUIInteraction uii = null)
	{
		base.handleBack(uii);
		
		handleSkip();
	}

	private void handleSkip()
	{
		GE_Analytics.SkipCoinDoubler(GE_GameEngine.instance != null ? GE_GameEngine.instance.getNumCoinsTotal() : 0, GE_GameSettings.numCoins, GE_GameSettings.numCarsOwned);
		
		// These two counters grow by one per declined offer, and handleDouble resets both.
		GE_GameSettings.runsBetweenDoubleCoinOffer++;
		GE_GameSettings.currentNumAdlessRaces++;
		MGMenuSystem.instance.openUIScreen<UI_Screen_Gameover>();
	}

	#region Event Handling

	public override bool handleUp (int tID, Vector3 tPosition)
	{
		bool _result = base.handleUp(tID, tPosition);
		
		// Only taps the base left unhandled are used. Taps above 40% of Screen.height double the
		// coins, and lower taps skip once _timeWaitBeforeSkip has passed. With a 1920-pixel screen
		// the line is at 768: a tap at 1000 doubles, and one at 500 before 1.35 s does nothing.
		if (_result == false)
		{
			if (tPosition.y > Screen.height * 0.4f)
			{
				handleDouble(null);
			}
			else if (_spawnTimer > _timeWaitBeforeSkip)
			{
				handleSkip();
			}
		}
		return false;
	}
	#endregion
	
	public override void Update()
	{
		base.Update();
		AnimateDoubler();
		
		_spawnTimer += MGTime.deltaTime;
		
		// The prompt appears at the same moment skipping becomes possible.
		if (_tapToContinue.visible == false && _spawnTimer > _timeWaitBeforeSkip)
		{
			_tapToContinue.visible = true;
		}
		
	}
	
	void AnimateDoubler()
	{
		// Last frame's sway is taken off before the new one is added, so the button's rest
		// position stays fixed.
		Vector3 _posOffset = _btnDoubleCoins.transform.localPosition - new Vector3(_doublerSwayX, 0, 0);
		Vector3 _rotOffset = _btnDoubleCoins.transform.localEulerAngles;
		
		// The tilt is sin(phase) degrees and the sway is cos(phase) units. At phase 0 the tilt is
		// 0 and the sway is 1.
		_rotOffset.z = Mathf.Sin(_animationRate) * 1.0f;
		
		_btnDoubleCoins.transform.localEulerAngles = _rotOffset;
		_doublerSwayX = Mathf.Cos(_animationRate) * 1.0f;
		_btnDoubleCoins.transform.localPosition = _posOffset + new Vector3(_doublerSwayX, 0, 0);
		
		// The phase advances by a fixed rate per second of frame time.
		_animationRate += (3.1249998f * Time.deltaTime);
	}
}
