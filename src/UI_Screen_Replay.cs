/*
 * Builds and runs the replay screen, where the player scrubs a time slider and drags or pinches to
 * move the replay camera, then shares a captured square frame. createScreenArrangement builds the
 * slider, viewfinder corners and a hidden overlay group holding the logo, distance, car name and
 * totals. Touch handlers write scrub and camera targets, and Update eases the replay time toward
 * the target and passes it to GE_GameEngine each frame. Pressing share shows the overlay and hides
 * the controls, waits two Update calls, then runs frameCap to read the screen, pick a share text
 * and hand both to MGSocial. OnShareComplete then opens the follow-up screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Types;
using DataTypes;

public class UI_Screen_Replay : UI_Screen_Thumbdrift_Base
{
	/// <summary>
	/// _timeBar is the slider track and _timeHandle the knob whose x is recomputed from currentTime
	/// in every Update.
	/// </summary>
	MGBaseObject _timeBar,_timeHandle;
	/// <summary>
	/// Set by handleDown from where the touch lands, read by handleMoved, and both cleared by
	/// handleUp.
	/// </summary>
	bool _timeDrag,_cameraDrag;

	MGButton _btnShareConfirm;
	public Texture2D _shareImage;
	GameObject _crossHairs, _shareOverlays;

	/// <summary>
	/// _doFrameCap plus _doFrameCapBuffer delay the capture coroutine until the second Update after
	/// a share press.
	/// </summary>
	bool _didShare,_doFrameCap;
	int _doFrameCapBuffer;
	/// <summary>
	/// Starts true only while the stored didAutoShareOrbit value is 0, and stays off for later
	/// visits once the player drags the camera.
	/// </summary>
	bool _doAutoOrbit;

	/// <summary>
	/// targetTime and currentTime are replay positions in 0..1. currentTime follows targetTime at
	/// rate timeEase, which itself grows toward 1.
	/// </summary>
	public float targetTime = 0.5f;
	public float currentTime = 1.0f;
	public float timeEase = 0.001f;
	
	public UI_Screen_Replay() : base(){}

	public override void init()
	{
		base.init();
	}
	
	protected override void createScreenArrangement()
	{
		_useBG = false;

		_doFrameCapBuffer = 0;
		_doFrameCap = false;

		MGLocalStorage.setInt("hasUsedReplay", 1);

		base.createScreenArrangement();

		// Reads the flag that handleMoved writes as 1.0 on the first camera drag.
		_doAutoOrbit = MGLocalStorage.getFloat("didAutoShareOrbit", 0f) == 0;

		createBackBtn();

		currentTime = 1;
		targetTime = 0.5f;
		timeEase = 0.001f;

		if(GE_GameEngine.instance != null){
			// Starts each visit at a random zoom between 0 and 0.5. Pinch and wheel input then
			// change it within their own limits.
			GE_GameEngine.instance.replayCamZoomAdjust = UnityEngine.Random.value * 0.5f;

			Debug.Log("GE_GameEngine.instance.replayCamZoomAdjust: "+GE_GameEngine.instance.replayCamZoomAdjust);
		}

		//	_Share...
		_btnShareConfirm = createButtonSprite("btnShareForCoins",handleShareConfirm);
		_btnShareConfirm.s = 0.75f;

		
		_btnShareConfirm.y = MGUIScreenBase.bottomBorder + _btnShareConfirm.h2 + 40;

		MGTextField.defaultFont = GE_Assets.instance.font_robotoCondensedBI;
		
		MGTextField shareCoinsText = createText(GE_CopyDeck.Share,MGTextField.hAlign.center,MGTextField.vAlign.center,Color.white,null,0);
		shareCoinsText.transform.rotation = Quaternion.identity;
		// The label fills the left 58% of the button. Shifting it left by half of the remaining
		// 42% centres it in that area.
		shareCoinsText.x = _btnShareConfirm.x - (_btnShareConfirm.w * 0.42f)/2;
		shareCoinsText.y = _btnShareConfirm.y;
		containTextInFrame(shareCoinsText,_btnShareConfirm.w * 0.58f,_btnShareConfirm.h * 0.8f);
		shareCoinsText.transform.SetParent(_btnShareConfirm.transform);

		if(GE_GameSettings.eligibleForShareCoins){
			MGTextField shareCoinsNumber = createText("100",MGTextField.hAlign.center,MGTextField.vAlign.center,Color.black,GE_Assets.instance.englishFont);
			shareCoinsNumber.transform.rotation = Quaternion.identity;
			shareCoinsNumber.x = _btnShareConfirm.x + (_btnShareConfirm.w * 0.58f)/2 - 20;
			shareCoinsNumber.y = _btnShareConfirm.y;

			containTextInFrame(shareCoinsNumber,_btnShareConfirm.w * 0.3f,_btnShareConfirm.h * 0.8f);

			shareCoinsNumber.transform.SetParent(_btnShareConfirm.transform);
			
			MGTextField.defaultFont = GE_Assets.instance.font_DINAlternateBold;
		}else{
			//	replace it with a 'no coins'
			_btnShareConfirm.swapSpriteData(MGAtlasLoader.getSpriteNamed("btnShareNoCoins"));
			
			// With no coin count, the label moves back to the button's centre.
			shareCoinsText.x = 0;
		}
		
		
		MGBaseObject iconClock = createSprite("gClockIcon");
		
		_timeBar = createSprite("gTimerBar");
		_timeBar.s = 0.75f;
		
		
		_timeHandle = createSprite("gTimeSlider");
		_timeHandle.s = 0.75f;

		_timeBar.y = MGUIScreenBase.bottomBorder + _timeBar.h2 + 170;

		// The knob starts at the right end of the bar, which matches currentTime 1. Update moves
		// it from there.
		_timeHandle.x = _timeBar.w2;
		_timeHandle.y = _timeBar.y - 10;

		iconClock.x = 0;
		iconClock.y = _timeHandle.y + _timeHandle.h2 + iconClock.h2 + 10;
		
		_crossHairs = new GameObject("crossHairs");
		_crossHairs.transform.parent = transform;

		MGBaseObject ch1 = createSprite("gViewFinderCorner",default(Color?));
		ch1.transform.parent = _crossHairs.transform;

		MGBaseObject ch2 = createSprite("gViewFinderCorner",default(Color?));
		ch2.transform.parent = _crossHairs.transform;

		MGBaseObject ch3 = createSprite("gViewFinderCorner",default(Color?));
		ch3.transform.parent = _crossHairs.transform;

		MGBaseObject ch4 = createSprite("gViewFinderCorner",default(Color?));
		ch4.transform.parent = _crossHairs.transform;

		ch2.rz = MathLib.R180;
		ch3.rz = MathLib.R90;
		ch4.rz = -MathLib.R90;
		
		_shareOverlays = new GameObject("shareOverlays");
		_shareOverlays.transform.parent = transform;
		
		UI_Screen_Thumbdrift_Base.animatedUIEnabledOnNewObjects = false;
		
		//gSMGLogo
		MGBaseObject smgLogo = createSprite("gSMGLogo",default(Color?));
		smgLogo.transform.parent = _shareOverlays.transform;
		MGBaseObject bottomFrame = createSprite("gShareFrame",default(Color?));
		bottomFrame.transform.parent = _shareOverlays.transform;

		// The corners sit at (±d, ±d), so they frame a square centred on the origin. Portrait uses
		// the horizontal borders and landscape the vertical ones, so the square matches the
		// shorter screen side, the same square frameCap reads.
		if(isPortrait){
			ch1.x = MGUIScreenBase.rightBorder - ch1.w2 - 20;
			ch1.y = ch1.x;

			ch2.x = MGUIScreenBase.leftBorder + ch2.w2 + 20;
			ch2.y = ch2.x;

			ch3.x = MGUIScreenBase.leftBorder + ch3.w2 + 20;
			ch3.y = -ch3.x;

			ch4.x = MGUIScreenBase.rightBorder - ch4.w2 - 20;
			ch4.y = -ch4.x;



			// Scales the frame so its width equals the full span between the borders in that
			// orientation.
			bottomFrame.s = (MGUIScreenBase.rightBorder*2)/bottomFrame.baseW;
			bottomFrame.y = -MGUIScreenBase.rightBorder + bottomFrame.h2;

			smgLogo.s = 1.0f;
			smgLogo.x = MGUIScreenBase.leftBorder + smgLogo.w2 + 45;
			smgLogo.y = MGUIScreenBase.rightBorder - smgLogo.h2;
		}else{
			ch1.x = MGUIScreenBase.topBorder - ch1.w2 - 20;
			ch1.y = ch1.x;
			
			ch2.x = MGUIScreenBase.bottomBorder + ch2.w2 + 20;
			ch2.y = ch2.x;
			
			ch3.x = MGUIScreenBase.bottomBorder + ch3.w2 + 20;
			ch3.y = -ch3.x;
			
			ch4.x = MGUIScreenBase.topBorder - ch4.w2 - 20;
			ch4.y = -ch4.x;
			
			
			bottomFrame.y = MGUIScreenBase.bottomBorder + bottomFrame.h2;
			bottomFrame.s = (MGUIScreenBase.topBorder*2)/bottomFrame.baseW;
			
			smgLogo.s = bottomFrame.s;
			smgLogo.x = MGUIScreenBase.bottomBorder + smgLogo.w2 + 45;
			smgLogo.y = MGUIScreenBase.topBorder - smgLogo.h2;
		}
		Debug.Log("bottomFrame.s: "+bottomFrame.s);

		MGTextField shareDistText = createText(
			GE_GameEngine.instance.getDisplayPlayerDist().ToString("n0"),
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			GE_Assets.instance.color_UI_gold,
			GE_Assets.instance.englishFont,
			72);

		shareDistText.x = MGUIScreenBase.leftBorder + 40;
		shareDistText.y = bottomFrame.y - bottomFrame.h2 + (42 * bottomFrame.s);
		shareDistText.z -= 25;
		shareDistText.transform.SetParent(_shareOverlays.transform);
		
		MGTextField shareCarNameText = createText(
			GE_GameEngine.instance.currentCarName,
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			Color.white,
			null,
			84);
		
		
		// The car name sits one distance-label width plus 50 units further along slantForward.
		shareCarNameText.transform.position = shareDistText.transform.position + (slantForward * (shareDistText.w + 50));
		shareCarNameText.transform.SetParent(_shareOverlays.transform);
		
		//	SHARE-TEXT
		if(shareCarNameText.w > MGUIScreenBase.rightBorder * 0.75f){
			shareCarNameText.s = (MGUIScreenBase.rightBorder * 0.75f)/shareCarNameText.w;
		}
		
		//	now position the logo for the carType
		Debug.Log("GE_GameEngine.instance.currentCarLogo: "+GE_GameEngine.instance.currentCarLogo);
		if(GE_GameEngine.instance.currentCarLogo != string.Empty){
			MGBaseObject carLogoSprite = createSprite(GE_GameEngine.instance.currentCarLogo);
			carLogoSprite.s = 0.75f;
			carLogoSprite.x = MGUIScreenBase.rightBorder - carLogoSprite.w2 - 15;
			carLogoSprite.y = smgLogo.y + (smgLogo.h2) - carLogoSprite.h2 - 15;
			carLogoSprite.transform.SetParent(_shareOverlays.transform);
		}
		
		MGTextField shareFrameDist = createText(
			GE_GameSettings.totalDistanceDisplay,
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			Color.white * 0.8f,
			GE_Assets.instance.englishFont,
			30);
		
		// The three totals share one x offset along slantForward and sit at 0.25, -0.005 and
		// -0.245 of the frame's half height.
		shareFrameDist.transform.position = bottomFrame.transform.position + new Vector3(0,bottomFrame.h2 * 0.25f,0);
		shareFrameDist.transform.position += slantForward * (MGUIScreenBase.rightBorder - 90 * bottomFrame.s);
		shareFrameDist.transform.SetParent(_shareOverlays.transform);
		
		MGTextField shareFrameMeters = createText(
			GE_GameSettings.getDistanceRecordAdjusted(GE_GameEngine.instance.levelType).ToString("n0"),
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			Color.white * 0.8f,
			GE_Assets.instance.englishFont,
			30);
		
		shareFrameMeters.transform.position = bottomFrame.transform.position + new Vector3(0,bottomFrame.h2 * -0.005f,0);
		shareFrameMeters.transform.position += slantForward * (MGUIScreenBase.rightBorder - 90 * bottomFrame.s);
		shareFrameMeters.transform.SetParent(_shareOverlays.transform);
		
		MGTextField shareFrameDeaths = createText(
			GE_GameSettings.totalDeaths.ToString("n0"),
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			Color.white * 0.8f,
			GE_Assets.instance.englishFont,
			30);
		
		shareFrameDeaths.transform.position = bottomFrame.transform.position + new Vector3(0,bottomFrame.h2 * -0.245f,0);
		shareFrameDeaths.transform.position += slantForward * (MGUIScreenBase.rightBorder - 90 * bottomFrame.s);
		shareFrameDeaths.transform.SetParent(_shareOverlays.transform);
		
		// The overlay objects are created while the shared flag is off. It is set back to true so
		// objects made later are not affected.
		UI_Screen_Thumbdrift_Base.animatedUIEnabledOnNewObjects = true;
		
		// The overlay group stays hidden until handleShareConfirm shows it just before capture.
		_shareOverlays.gameObject.SetActive(false);
	}



	void handleShareConfirm(MGUIInteraction uii)
	{
		// While _didShare is true, further presses do nothing. frameCap resets it after handing
		// the image to MGSocial.
		if(_didShare){
			return;
		}

		_crossHairs.gameObject.SetActive(false);
		_shareOverlays.gameObject.SetActive(true);


		_btnShareConfirm.visible = false;
		_backBtn.visible = false;
		_handleBackButton = false;

		// Only arms the capture. Update starts frameCap once the buffer passes 1, so the shown
		// overlay and hidden buttons are drawn before the screen is read.
		_doFrameCap = true;
		_doFrameCapBuffer = 0;
		_didShare = true;//don't spam pls

		GE_Analytics.ShareImage(GE_GameSettings.selectedCar,GE_GameEngine.instance.getDisplayPlayerDist());
	}

	IEnumerator frameCap(){
		// ReadPixels must run after the frame has been rendered, hence the wait for end of frame.
		yield return new WaitForEndOfFrame();

		float whDiff = Screen.height - Screen.width;
		
		// A texture from an earlier capture is destroyed before a new one is made.
		if(_shareImage != null){
			UnityEngine.Object.Destroy(_shareImage);
		}
		
		if(isPortrait){
			_shareImage = new Texture2D(Screen.width,Screen.width);
		}else{
			_shareImage = new Texture2D(Screen.height,Screen.height);
		}
		
		// Reads a centred square. Portrait 1080x1920 gives whDiff 840, so the origin is (0, 420)
		// and the size 1080. Landscape 1920x1080 gives (420, 0) and 1080.
		_shareImage.ReadPixels(new Rect(Mathf.Max(0, -whDiff/2), Mathf.Max(0, whDiff/2), _shareImage.width, _shareImage.height), 0, 0);
		_shareImage.Apply();

		Debug.LogWarning("Car was "+GE_GameSettings.selectedCar.ToLower());


		List<ShareText.eShareType> chosenShareTypes = new List<ShareText.eShareType>();
		chosenShareTypes.Add(ShareText.eShareType.Standard);

		// Only one branch of this chain applies. Under 50 with a 0.9 roll gives Crap alone, over
		// 200 with a 0.3 roll gives Good alone. Otherwise the first matching car name adds its
		// type next to Standard. A short run that fails its roll still reaches the car checks.
		if(GE_GameEngine.instance.getDisplayPlayerDist() < 50 && UnityEngine.Random.value < 0.9f){
			chosenShareTypes.Clear();
			chosenShareTypes.Add(ShareText.eShareType.Crap);
		}else if(GE_GameEngine.instance.getDisplayPlayerDist() > 200 && UnityEngine.Random.value < 0.3f){
			chosenShareTypes.Clear();
			chosenShareTypes.Add(ShareText.eShareType.Good);
		}else if(GE_GameSettings.selectedCar.ToLower().Contains("outatime")){
			chosenShareTypes.Add(ShareText.eShareType.Delorean);
		}else if(GE_GameSettings.selectedCar.ToLower().Contains("radrex")){
			chosenShareTypes.Add(ShareText.eShareType.MadMax);
		}else if(GE_GameSettings.selectedCar.ToLower().Contains("voxeylady")){
			chosenShareTypes.Add(ShareText.eShareType.Voxel);
		}else if(GE_GameSettings.selectedCar.ToLower().Contains("treaded") || GE_GameSettings.selectedCar.ToLower().Contains("greenpeace")){
			chosenShareTypes.Add(ShareText.eShareType.Tank);
		}else if(GE_GameSettings.selectedCar.ToLower().Contains("gtr")){
			chosenShareTypes.Add(ShareText.eShareType.GTR);
		}

		int numberOfStandardQuotes = 0;
		//get possible text
		List<ShareText> sharePossibilities = new List<ShareText>();
		// Standard entries are inserted at the front, so indices 0 to numberOfStandardQuotes-1
		// hold Standard texts and all others follow them.
		foreach(ShareText s in Data.shareText)
		{
			if(chosenShareTypes.Contains(s.shareType))
			{
				if(s.shareType == ShareText.eShareType.Standard)
				{
					numberOfStandardQuotes ++;
					sharePossibilities.Insert(0,s);
				}
				else
				{
					sharePossibilities.Add(s);
				}
			}
		}

		bool useStandardQuoteInRandomisation = true;
		// When non-Standard texts exist, a 0.7 roll starts the range after the Standard block, so
		// only the special texts can be picked.
		if(numberOfStandardQuotes != sharePossibilities.Count && UnityEngine.Random.value < 0.7f){
			useStandardQuoteInRandomisation = false;
		}

		// Random.Range with ints excludes the upper bound. With 5 Standard and 2 special texts and
		// useStandardQuoteInRandomisation false, the index is 5 or 6. At least one text of a
		// chosen type must exist in Data.shareText, since the index is used directly.
		int chosenQuote = UnityEngine.Random.Range(useStandardQuoteInRandomisation ? 0 : numberOfStandardQuotes,sharePossibilities.Count);
		Debug.Log("Share text: "+numberOfStandardQuotes+" / "+chosenQuote.ToString()+" / "+useStandardQuoteInRandomisation+" / "+sharePossibilities.Count);

		string shareString = sharePossibilities[chosenQuote].shareString;
		//replace certain terms:
		//^ => distance
		//* => day of week

		shareString = shareString.Replace("^",GE_GameEngine.instance.getDisplayPlayerDist().ToString());
		shareString = shareString.Replace("*",DateTime.Now.DayOfWeek.ToString());

		// The handler removes itself in OnShareComplete, so each share adds one subscription and
		// clears it once.
		MGSocial.ShareComplete += OnShareComplete;

		MGSocial.ShareImage(shareString,_shareImage);
		
		MGGameServices.SetAchievement(Data.achievement.share_photo,true);
		
		if(_shareImage != null){
			UnityEngine.Object.Destroy(_shareImage);
		}
		
		_crossHairs.gameObject.SetActive(true);
		// Clearing _didShare here lets the share button work again after a capture.
		_didShare = false;
	}

	void OnShareComplete(){
		MGSocial.ShareComplete -= OnShareComplete;
		// The overlay stays up for 1.5 seconds after completion before the screen changes.
		this.StartCoroutine(WaitToFinishShareProcess());
	}

	private IEnumerator WaitToFinishShareProcess(){
		yield return new WaitForSeconds(1.5f);

		_shareOverlays.gameObject.SetActive(false);

		//	Review / feedback screen
		MGMenuSystem.instance.openUIScreen<UI_Screen_DidShare>();
	}

	//cancel
	protected override void handleBack(MGUIInteraction uii = null)
	{
		MGMenuSystem.instance.openUIScreen<UI_Screen_Gameover>();
	}

	public override bool handleDown(int tID, Vector3 tPosition)
	{
		bool handleSuper = base.handleDown(tID,tPosition);

		Vector3 tWorldPos = screenCamera.ScreenToWorldPoint(tPosition);

		// A touch within 150 world units vertically of the bar scrubs time. Anywhere else it moves
		// the camera.
		if(Mathf.Abs(tWorldPos.y - _timeBar.y) < 150){
			_timeDrag = true;
			_cameraDrag = false;
		}else{
			_cameraDrag = true;
		}
		
		return handleSuper;
	}
	
	public override bool handleMoved(Vector3 tVec, int tID, Vector3 tPosition)
	{
		bool handleSuper = base.handleMoved(tVec,tID,tPosition);

		//	Handle scrubber here
		if(_timeDrag){
			timeEase = 1;
			// Horizontal drag moves the target by 0.0035 per unit, so a 100-unit drag moves it by
			// 0.35. It is clamped to 0..1. Setting timeEase to 1 makes currentTime jump to the
			// target on the next Update.
			targetTime += tVec.x * 0.0035f;
			if(targetTime > 1){
				targetTime = 1;
			}
			if(targetTime < 0){
				targetTime = 0;
			}
		}

		if(_cameraDrag){
			_doAutoOrbit = false;
			MGLocalStorage.setFloat("didAutoShareOrbit", 1.0f);

			// Orbit is not clamped. Camera height moves opposite to vertical drag and is clamped
			// to -0.5..0.25.
			GE_GameEngine.instance.replayOrbitAdjustTarget += tVec.x * 0.001f;
			GE_GameEngine.instance.replayCamHeightAdjustTarget += tVec.y * -0.002f;
			if(GE_GameEngine.instance.replayCamHeightAdjustTarget > 0.25f){
				GE_GameEngine.instance.replayCamHeightAdjustTarget = 0.25f;
			}
			if(GE_GameEngine.instance.replayCamHeightAdjustTarget < -0.5f){
				GE_GameEngine.instance.replayCamHeightAdjustTarget = -0.5f;
			}
		}

		return handleSuper;
	}
	
	
	public override bool handleUp(int tID, Vector3 tPosition)
	{
		bool handleSuper = base.handleUp(tID,tPosition);

		_cameraDrag = false;
		_timeDrag = false;

		return handleSuper;
	}
	
	public override bool handlePinchClose(float mag, float ratio, Vector3 centroid)
	{
		bool handleSuper = base.handlePinchClose(mag,ratio,centroid);

		// Pinching in zooms by mag*100, with a floor of -0.33. Pinching out has a ceiling of 1.33,
		// and the wheel clamps to -0.5..1.33.
		GE_GameEngine.instance.replayCamZoomAdjust -= mag*100;
		if(GE_GameEngine.instance.replayCamZoomAdjust < -0.33f){
			GE_GameEngine.instance.replayCamZoomAdjust = -0.33f;
		}
		
		
		return handleSuper;
	}
	
	
	public override bool handlePinchOpen(float mag, float ratio, Vector3 centroid)
	{
		bool handleSuper = base.handlePinchClose(mag,ratio,centroid);

		GE_GameEngine.instance.replayCamZoomAdjust += mag*100;
		if(GE_GameEngine.instance.replayCamZoomAdjust > 1.33f){
			GE_GameEngine.instance.replayCamZoomAdjust = 1.33f;
		}
		
		return handleSuper;
	}

	public override bool handleMouseWheel(float wDelta, Vector3 mousePosition)
	{
		bool handleSuper = base.handleMouseWheel(wDelta,mousePosition);
		
		GE_GameEngine.instance.replayCamZoomAdjust += wDelta * 0.05f;
		
		GE_GameEngine.instance.replayCamZoomAdjust = Mathf.Clamp(GE_GameEngine.instance.replayCamZoomAdjust,-0.5f,1.33f);
		
		return handleSuper;
	}

	public override void Update()
	{
		base.Update();

		if(_doAutoOrbit){
			GE_GameEngine.instance.replayOrbitAdjustTarget += 0.001f;
		}

		if(_doFrameCap){
			// The first Update after the press only counts. The second starts the capture
			// coroutine and disarms it.
			_doFrameCapBuffer ++;
			
			if(_doFrameCapBuffer > 1){
				this.StartCoroutine(frameCap());
				_doFrameCap = false;
			}
		}

		// With currentTime 1, targetTime 0.5 and timeEase 0.001, the first step gives 0.9995, so
		// the replay starts by drifting slowly.
		currentTime += (targetTime - currentTime) * timeEase;

		// timeEase moves toward 1 by a share that depends on MGTime.delta10, so the slow drift
		// speeds up until currentTime tracks targetTime closely.
		timeEase += (1f - timeEase) * ( MGTime.delta10 * 0.01f );

		// Maps 0..1 across the bar. With bar width 400, currentTime 0.5 puts the knob at -200 +
		// 200 = 0, the centre.
		_timeHandle.x = -_timeBar.w2 + (_timeBar.w * currentTime);
		
		GE_GameEngine.instance.setReplayPoint(currentTime);
	}
}
