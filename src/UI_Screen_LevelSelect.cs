/*
 * Builds the track-selection menu: a display copy of the selected car with its own camera, an
 * optional free-car countdown, and four track banners that are either playable or locked behind a
 * distance total. createScreenArrangement does all the building. Unlocked banners get leaderboard
 * text fields, which are stored per leaderboard id in the six dictionaries. openScreen subscribes
 * DisplayScores to the leaderboard-loaded event and closeScreen unsubscribes it, so scores arrive
 * after the refresh started at the end of the build. Update keeps the free-car countdown text
 * current while that display exists.
 */
using UnityEngine;
using System.Collections.Generic;
using DataTypes;
using UnityEngine.UI;
using System;

public class UI_Screen_LevelSelect: UI_Screen_Thumbdrift_Base
{
	/// <summary>
	/// Holds objects created by addLevelInfo (trophy icon and distance text); the next arrangement
	/// destroys them before building new ones.
	/// </summary>
	private MGBaseObject _selectedTrack;
	/// <summary>
	/// Maps the level id strings used by handleLevelStart ("gk", "forest", "city", "ice") to their
	/// banner objects.
	/// </summary>
	private Dictionary<string,MGBaseObject> _levelButtons = new Dictionary<string, MGBaseObject>();
	private List<MGBaseObject> _subButtonsCurrent = new List<MGBaseObject>();

	private MGBaseObject _carCam;
	private MGTextField _newCarDisplay;
	private MGTextField _timeDisplay;

	//for updating display
	private Dictionary<string,MGTextField> _allTimeBestTitle = new Dictionary<string, MGTextField>();
	private Dictionary<string,MGTextField> _allTimeBest = new Dictionary<string, MGTextField>();
	private Dictionary<string,MGTextField> _allTimeBestName = new Dictionary<string, MGTextField>();

	private Dictionary<string,MGTextField> _dailyBestTitle = new Dictionary<string, MGTextField>();
	private Dictionary<string,MGTextField> _dailyBest = new Dictionary<string, MGTextField>();
  	private Dictionary<string,MGTextField> _dailyBestName = new Dictionary<string, MGTextField>();
	
	/// <summary>
	/// Text colour per track, read by every banner title and by addLevelInfo; a track missing here
	/// would throw on lookup.
	/// </summary>
	private Dictionary<LEVEL_TYPE,Color> levelColours = new Dictionary<LEVEL_TYPE, Color>()
	{
		{LEVEL_TYPE.gymkhana,Color.white},
		{LEVEL_TYPE.forest,Color.white},
		{LEVEL_TYPE.city,Color.white},
		{LEVEL_TYPE.ice,Color.white}
	};

	public UI_Screen_LevelSelect () : base()
	{
		;
	}

	override public void init()
	{
		base.init();
	}

	/// <summary>
	/// Rebuilds the whole screen: display car, camera, free-car notice, then the four banners
	/// stacked downward, and finally a leaderboard refresh.
	/// </summary>
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();

		// Destroys the sub-objects of the previous arrangement before new ones are added.
		foreach(MGBaseObject btn in _subButtonsCurrent)
		{
			if(btn != null)
			{
				btn.destruct();
			}
		}

		Transform carRef = null;

		// Falls back to the car stored under "firstCar" when the selected car is not loaded; if
		// neither exists, building stops below.
		if(GE_Assets.instance.loadedCars.ContainsKey(GE_GameSettings.selectedCar ) == true )
		{
			carRef = GE_Assets.instance.loadedCars[GE_GameSettings.selectedCar ].transform;
		}
		else
		{
			Debug.LogError("### selected car does not exist > GE_GameSettings.selectedCar: " + GE_GameSettings.selectedCar);

			if(GE_Assets.instance.loadedCars.ContainsKey(MGLocalStorage.getString("firstCar",string.Empty) ) == true)
			{
				carRef = GE_Assets.instance.loadedCars[MGLocalStorage.getString("firstCar",string.Empty)].transform;
			}
		}

		// With no car to show, the screen hands over to car selection and nothing else is built.
		if (carRef == null)
		{
			Debug.LogError ("### selected car could not be found, returning to car selector");
			MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect> ();
			return;
		}

		GE_PlayerCar playerCar = createObj<GE_PlayerCar>(carRef);
		// Moves the car and all its children onto the "carUI" layer.
		MGTools.recursiveLayerChange(playerCar.transform,"carUI");

		GE_InvisCollider invis = playerCar.gameObject.GetComponent<GE_InvisCollider>();
		// The invisible collider is removed from the menu copy of the car.
		Destroy(invis);

		playerCar.isInUI = true;
        // The car's x shifts by a quarter of its per-car name shift, so a car with shift 40 sits
        // 10 units further right.
        playerCar.x = MGUIScreenBase.leftBorder + 120.0f + (playerCar.uiNameShiftInLS * (0.25f));
        playerCar.y = MGUIScreenBase.topBorder - 295.0f;
		playerCar.z = -210;

		playerCar.s = 47.0f;
		playerCar.ry = 2.3f;
		playerCar.rx = 0.01f;
		playerCar.basePivot.transform.localPosition = Vector3.zero;



		// In landscape the camera distance scales by height/width: at 1920x1080 the ratio is
		// 0.5625, so z becomes about -635.6 instead of -1130.
		float camZ = -1130;
		if (Screen.width > Screen.height)
		{
			float aspectratio = (float)Screen.height / (float)Screen.width;
			camZ *= aspectratio;
		}	
		_carCam = createObj(GE_Assets.instance.carCam);
		_carCam.z = camZ;
		_carCam.y = MGUIScreenBase.topBorder - 100.0f;
		_carCam.transform.LookAt(playerCar.transform);
		Camera camera = _carCam.gameObject.GetComponent<Camera>();
		camera.fieldOfView = 60;

		//just for selection
		MGBaseObject selection = createSprite("gBtnPlay");
		selection.s = 1.5f;
		selection.x = playerCar.x;
		selection.y = playerCar.y;
		selection.z += 25;
		MGMeshUtil.setMeshColor(selection,new Color(1,0,0,0),false);
		changeMaxAlphaOnObj(selection,0);
		setObjectInteraction(selection,handleCarPress,MGUIInteraction.interactionPhase.all,1.4f);
	

		MGTextField carName = createText(playerCar.carDisplayName,MGTextField.hAlign.left,MGTextField.vAlign.center,GE_Assets.instance.color_UI_gold,GE_Assets.instance.englishFont,42);
        // Places the name 65 units below the car and 220 plus the car's name shift along
        // slantForward.
        carName.transform.position = playerCar.transform.position + new Vector3(0.0f, -65.0f, 0.0f) + (slantForward * (220.0f + playerCar.uiNameShiftInLS));

		// Final camera pose: it is aimed at the origin and then offset, so the screen-position
		// check below uses this pose and not the earlier look at the car.
		_carCam.y -= 50;
		_carCam.transform.LookAt(Vector3.zero);
		_carCam.x -= 135;
		_carCam.y += 60;

		// The car is pushed along slantForward when its screen x is under 100. Screen x 40 gives
		// clamp(-60) and a shift of 60, x at or below 0 gives the full 100, and x of 100 or more
		// gives 0.
		Vector3 pcscreenpos = camera.WorldToScreenPoint(playerCar.transform.position);
		playerCar.transform.position += slantForward * Mathf.Abs( Mathf.Clamp(pcscreenpos.x - 100, -100, 0));

		//free locked car stuff
		if(GE_Assets.instance.getNumNormalLockedCars() > 0 && GE_Timer.instance.statusOk() == true)
		{
			_newCarDisplay = createText(GE_CopyDeck.FreeCar,MGTextField.hAlign.center,MGTextField.vAlign.center,GE_Assets.instance.color_UI_gold,GE_Assets.instance.font_DINAlternateBold,24);
			_newCarDisplay.transform.rotation = Quaternion.identity;
			_newCarDisplay.y = MGUIScreenBase.topBorder - _newCarDisplay.h2 - 16;

			_timeDisplay = createText(GE_CopyDeck.Available,MGTextField.hAlign.center,MGTextField.vAlign.center,null,GE_Assets.instance.font_DINAlternateBold,24);
			_timeDisplay.transform.rotation = Quaternion.identity;
			_timeDisplay.y = _newCarDisplay.y;
			_timeDisplay.x = MGUIScreenBase.rightBorder - _timeDisplay.w2 - 16;

			// The label sits just left of the time text with a 5-unit gap: time centre minus both
			// half-widths minus 5.
			_newCarDisplay.x = _timeDisplay.x - _timeDisplay.w2 - _newCarDisplay.w2 - 5;
		}


		_subButtonsCurrent.Clear();
		_levelButtons.Clear();

		
		_subButtonsCurrent.Clear();

		createBackBtn();


		// yStack is the top of the next banner and drops by each banner's height, so banners stack
		// in the order gym, forest, city, ice.
		float yStack = MGUIScreenBase.topBorder - 550;
		float maxWide = 0.6f;
	
		MGTextField tmpText;


		//gym
		MGBaseObject obj  = addHorizontalSlamItem("gGKBanner",new Vector3(0,yStack,0), -1);
		// Banner scale is derived from the full screen width (twice rightBorder) times 1.5, and
		// its vertical scale is then capped at 0.6.
		obj.s = (MGUIScreenBase.rightBorder * 2) /  obj.w * 1.5f;
        if (obj.sy > maxWide) obj.sy = maxWide;

        yStack -= obj.h;

		setObjectInteraction(obj,handleLevelStart,MGUIInteraction.interactionPhase.all,1,"gk");
		_levelButtons.Add("gk",obj);

		
		tmpText = createText(GE_CopyDeck.TrackTitleGymkhana,MGTextField.hAlign.left,MGTextField.vAlign.center,levelColours[LEVEL_TYPE.gymkhana],null,0,MGUIScreenBase.rightBorder);
		tmpText.uText.alignment = TextAnchor.MiddleLeft;
		tmpText.transform.SetParent(obj.transform);
		tmpText.lx = MGUIScreenBase.leftBorder;
		tmpText.ly = 60;
		tmpText.lz = -250;
		// The gym title's height times 2.5 becomes the frame height reused for all four titles.
		float tmpHeight = tmpText.h * 2.5f;
		containTextInFrame(tmpText,(MGUIScreenBase.rightBorder * 2) * 0.675f,tmpHeight);
		// Dividing the title's sy by the parent's sy/sx cancels the banner's uneven scaling: with
		// sx 0.9 and sy 0.6 the ratio is about 0.667, so the title's sy grows 1.5 times and the
		// text keeps its shape.
		tmpText.sy /= obj.sy / obj.sx;

		Shadow shadow = tmpText.gameObject.AddComponent<Shadow>();
		shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
		shadow.effectDistance = new Vector2(2.5f, -4.0f);


		// The gym track needs no unlock, so it always gets level info and a start handler.
		addLevelInfo(obj,LEVEL_TYPE.gymkhana,Data.leaderboard.best_gym, tmpText);

		
		
		
		//forest
		obj  = addHorizontalSlamItem("gForestBanner",new Vector3(0,yStack,0), -1);
		obj.s = (MGUIScreenBase.rightBorder * 2) /  obj.w * 1.5f;
        if (obj.sy > maxWide) obj.sy = maxWide;

		
		string forestTitle = GE_CopyDeck.TrackTitleForestRoad;
		// Stored distance counts ten times the unit of the requirement, so a requirement of 500
		// needs a total of 5000. The local-storage flag value 1 unlocks the track regardless.
		if( GE_GameSettings.totalDistance >= (GE_GameSettings.distanceRequiredForForest * 10) || MGLocalStorage.getInt("specialUnlock_forest",0) == 1)
		{
			setObjectInteraction(obj, handleLevelStart, MGUIInteraction.interactionPhase.all , 1.0f, "forest");
			// tmpText here is still the previous banner's title; addLevelInfo reads only its local
			// position and height, which match across titles.
			addLevelInfo(obj,LEVEL_TYPE.forest,Data.leaderboard.best_forest, tmpText);
		}
		else
		{
			createDistanceRequiredLockText(obj.transform,yStack,tmpText,  GE_GameSettings.distanceRequiredForForest);
			
			// Locked banners get a negative _Overexpose value and leave the overexposure list,
			// which keeps them darkened; they get no start handler.
			obj.GetComponent<Renderer>().material.SetFloat("_Overexpose",-0.75f);
			removeFromOverexposureList(obj);
		}
		
		yStack -= obj.h;
		_levelButtons.Add("forest",obj);
		
		
		tmpText = createText(forestTitle,MGTextField.hAlign.left,MGTextField.vAlign.center,levelColours[LEVEL_TYPE.forest],null,0,MGUIScreenBase.rightBorder);
		tmpText.uText.alignment = TextAnchor.MiddleLeft;
		tmpText.transform.SetParent(obj.transform);
		tmpText.lx = MGUIScreenBase.leftBorder;
		tmpText.ly = 60;
		tmpText.lz = -250;
		containTextInFrame(tmpText,(MGUIScreenBase.rightBorder * 2) * 0.675f,tmpHeight);
		tmpText.sy /= obj.sy / obj.sx;

		shadow = tmpText.gameObject.AddComponent<Shadow>();
		shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
		shadow.effectDistance = new Vector2(2.5f, -4.0f);




				
		//city
		obj  = addHorizontalSlamItem("gCityBanner",new Vector3(0,yStack,0), -1);
		obj.s = (MGUIScreenBase.rightBorder * 2) /  obj.w * 1.5f;
        if (obj.sy > maxWide) obj.sy = maxWide;

		string cityTitle = GE_CopyDeck.TrackTitleCity;
		if( GE_GameSettings.totalDistance >= (GE_GameSettings.distanceRequiredForCity * 10) || MGLocalStorage.getInt("specialUnlock_city",0) == 1)
		{
			setObjectInteraction(obj,handleLevelStart,MGUIInteraction.interactionPhase.all,1,"city");
			addLevelInfo(obj,LEVEL_TYPE.city,Data.leaderboard.best_city, tmpText);
		}
		else
		{
			createDistanceRequiredLockText(obj.transform,yStack,tmpText,  GE_GameSettings.distanceRequiredForCity);
			
			obj.GetComponent<Renderer>().material.SetFloat("_Overexpose",-0.75f);
			removeFromOverexposureList(obj);
		}
		
		yStack -= obj.h;
		_levelButtons.Add("city",obj);
		
		
		tmpText = createText(cityTitle,MGTextField.hAlign.left,MGTextField.vAlign.center,levelColours[LEVEL_TYPE.city],null,0,MGUIScreenBase.rightBorder);
		tmpText.uText.alignment = TextAnchor.MiddleLeft;
		tmpText.transform.SetParent(obj.transform);
		tmpText.lx = MGUIScreenBase.leftBorder;
		tmpText.ly = 60;
		tmpText.lz = -250;
		containTextInFrame(tmpText,(MGUIScreenBase.rightBorder * 2) * 0.675f,tmpHeight);
		tmpText.sy /= obj.sy / obj.sx;

		shadow = tmpText.gameObject.AddComponent<Shadow>();
		shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
		shadow.effectDistance = new Vector2(2.5f, -4.0f);





		//ice
		obj  = addHorizontalSlamItem("gIceBanner",new Vector3(0,yStack,0), -1);
		obj.s = (MGUIScreenBase.rightBorder * 2) /  obj.w * 1.5f;
        if (obj.sy > maxWide) obj.sy = maxWide;
		
	
		string iceTitle = GE_CopyDeck.TrackTitleIce;
		if( GE_GameSettings.totalDistance >= (GE_GameSettings.distanceRequiredForIce * 10) || MGLocalStorage.getInt("specialUnlock_ice",0) == 1)
		{
			setObjectInteraction(obj, handleLevelStart , MGUIInteraction.interactionPhase.all, 1.0f , "ice");
			addLevelInfo(obj,LEVEL_TYPE.ice,Data.leaderboard.best_ice, tmpText);
		}
		else
		{
			createDistanceRequiredLockText(obj.transform,yStack,tmpText,  GE_GameSettings.distanceRequiredForIce);

			obj.GetComponent<Renderer>().material.SetFloat("_Overexpose",-0.75f);
			removeFromOverexposureList(obj);
		}

		yStack -= obj.h;
		_levelButtons.Add("ice",obj);

		
		tmpText = createText(iceTitle,MGTextField.hAlign.left,MGTextField.vAlign.center,levelColours[LEVEL_TYPE.ice],null,0,MGUIScreenBase.rightBorder);
		tmpText.uText.alignment = TextAnchor.MiddleLeft;
		tmpText.transform.SetParent(obj.transform);
		// The ice title alone also calls LPZ before its local position is set.
		tmpText.LPZ();
		tmpText.lx = MGUIScreenBase.leftBorder;
		tmpText.ly = 60;
		tmpText.lz = -250;
		containTextInFrame(tmpText,(MGUIScreenBase.rightBorder * 2) * 0.675f,tmpHeight);
		tmpText.sy /= obj.sy / obj.sx;

		shadow = tmpText.gameObject.AddComponent<Shadow>();
		shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
		shadow.effectDistance = new Vector2(2.5f, -4.0f);



		// A refresh failure is only logged, so the screen stays built. Results arrive later
		// through OnLeaderboardsLoaded, handled by DisplayScores.
		try
		{
			MGGameServices.RefreshAllLeaderboards();
		}
		catch(Exception e)
		{
			Debug.Log(e.Message);
		}
	}


	/// <summary>
	/// Adds a lock icon, a grey "distance required" label and a gold "current / required" counter
	/// to a locked banner, chained left to right along slantForward.
	/// </summary>
	private void createDistanceRequiredLockText(Transform trackBanner,float yStack, MGTextField levelTitle, int dist)
	{
		MGBaseObject lockIcon = createSprite("gLockIcon");
		lockIcon.transform.SetParent(trackBanner);
		lockIcon.s = 0.33f;
		lockIcon.y = yStack-20;
		lockIcon.lx = levelTitle.lx;

		MGTextField DistReq = createText(GE_CopyDeck.DistanceRequired,MGTextField.hAlign.left,MGTextField.vAlign.center,new Color(0.6f,0.6f,0.6f,0.6f),null,24);
		DistReq.uText.alignment = TextAnchor.MiddleLeft;
		DistReq.y = yStack-20;
		// The label starts the icon's width plus 10 past the icon, and the counter starts the
		// label's width plus 15 past the label.
		DistReq.transform.position = lockIcon.transform.position + slantForward * (lockIcon.w + 10);

		// The counter joins the displayed total and the requirement formatted with thousands
		// separators, for example "1,200 / 5,000".
		MGTextField toGo = createText(""+ GE_GameSettings.totalDistanceDisplay + " / "+ dist.ToString("n0") , MGTextField.hAlign.left,MGTextField.vAlign.center,GE_Assets.instance.color_UI_gold,GE_Assets.instance.englishFont,24);
		toGo.uText.alignment = TextAnchor.MiddleLeft;
		toGo.y = yStack-20;
		toGo.transform.position = DistReq.transform.position + slantForward * (DistReq.w + 15);
		// Both texts are placed in world space first and parented only afterwards.
		toGo.transform.SetParent(trackBanner);
		DistReq.transform.SetParent(trackBanner);
	}


	/// <summary>
	/// Subscribing here and unsubscribing in closeScreen keeps DisplayScores attached at most once
	/// per open screen.
	/// </summary>
	public override void openScreen()
	{
		base.openScreen();
		MGGameServices.OnLeaderboardsLoaded += DisplayScores;
	}


	public override void closeScreen ()
	{
		base.closeScreen();
		MGGameServices.OnLeaderboardsLoaded -= DisplayScores;
	}



	protected override void handleBack(MGUIInteraction uii)
	{
		MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>();
	}


	void handleCarPress(MGUIInteraction uii)
	{
		MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>();
	}


	

	/// <summary>
	/// Adds the trophy and the best distance under a banner, positioned below pinObj. When game
	/// services are ready it also adds six empty leaderboard fields for DisplayScores to fill.
	/// </summary>
	void addLevelInfo(MGBaseObject parentObj,LEVEL_TYPE levelType,Leaderboard leaderboard, MGBaseObject pinObj)
	{
		Color fontColor = levelColours[levelType];

		MGBaseObject dTrophy;
		dTrophy = createSprite("gIconTrophy");
		dTrophy.transform.SetParent(parentObj.transform);
		dTrophy.s = 0.3f;
		dTrophy.lx = pinObj.lx + dTrophy.w2;
		dTrophy.ly = pinObj.ly - pinObj.h2 - 70;
		dTrophy.z -= 10;
		_subButtonsCurrent.Add(dTrophy);


		// The record is divided by 10 and rounded: a stored 12347 shows as 1,235.
		MGTextField distText = createText(string.Empty + Mathf.Round(GE_GameSettings.getDistanceRecord(levelType) / 10.0f).ToString("n0"),MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,GE_Assets.instance.englishFont,58);
		distText.transform.SetParent(parentObj.transform);
		distText.uText.alignment = TextAnchor.MiddleLeft;
		distText.lx = pinObj.lx + 80;
		distText.ly = pinObj.ly - pinObj.h2 - distText.h2 - 15;
		distText.lz -= 60;

		Shadow shadow = distText.gameObject.AddComponent<Shadow>();
		shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
		shadow.effectDistance = new Vector2(2.5f, -4.0f);
		
		_subButtonsCurrent.Add(distText);

	// Without game services no leaderboard fields are made or registered, so DisplayScores skips
	// this leaderboard.
	if(MGGameServices.isReady == true)
		{
			// Every field starts as an empty string; DisplayScores fills a name only while it is
			// still empty.
			MGTextField allTimeBestTitle = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,null,34);
			allTimeBestTitle.transform.SetParent(parentObj.transform);
			allTimeBestTitle.uText.alignment = TextAnchor.MiddleLeft;
			allTimeBestTitle.lx = 120;
			allTimeBestTitle.ly = 51;
			allTimeBestTitle.lz = -63;
			containTextInFrame(allTimeBestTitle,MGUIScreenBase.rightBorder * 0.42f ,allTimeBestTitle.h);

			shadow = allTimeBestTitle.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);




			MGTextField allTimeBestScore = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,GE_Assets.instance.englishFont,36);
			allTimeBestScore.transform.SetParent(parentObj.transform);
			allTimeBestScore.uText.alignment = TextAnchor.MiddleLeft;
			allTimeBestScore.lx = 120;
			allTimeBestScore.ly = -14;
			allTimeBestScore.lz = -63;

			shadow = allTimeBestScore.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);



			MGTextField allTimeBestName = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,GE_Assets.instance.englishFont,24);
			allTimeBestName.transform.SetParent(parentObj.transform);
			allTimeBestName.uText.alignment = TextAnchor.MiddleLeft;
			allTimeBestName.lx = 110;
			allTimeBestName.ly = -82;
			allTimeBestName.lz = -63;

			shadow = allTimeBestName.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);



			MGTextField dailyBestTitle = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,null,34);
			dailyBestTitle.transform.SetParent(parentObj.transform);
			dailyBestTitle.uText.alignment = TextAnchor.MiddleLeft;
			dailyBestTitle.lx = 400;
			dailyBestTitle.ly = 51;
			dailyBestTitle.lz = -63;
			containTextInFrame(dailyBestTitle,MGUIScreenBase.rightBorder * 0.63f ,dailyBestTitle.h);

			shadow = dailyBestTitle.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);



			MGTextField dailyBestScore = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,GE_Assets.instance.englishFont,36);
			dailyBestScore.transform.SetParent(parentObj.transform);
			dailyBestScore.uText.alignment = TextAnchor.MiddleLeft;
			dailyBestScore.lx = 400;
			dailyBestScore.ly = -14;
			dailyBestScore.lz = -63;

			shadow = dailyBestScore.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);



			MGTextField dailyBestName = createText(string.Empty,MGTextField.hAlign.left,MGTextField.vAlign.center,fontColor,GE_Assets.instance.englishFont,24);
			dailyBestName.transform.SetParent(parentObj.transform);
			dailyBestName.uText.alignment = TextAnchor.MiddleLeft;
			dailyBestName.lx = 390;
			dailyBestName.ly = -82;
			dailyBestName.lz = -63;

			shadow = dailyBestName.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0.0f, 0.0f, 0.0f, 0.5f);
			shadow.effectDistance = new Vector2(2.5f, -4.0f);



			
			RepopulateTextEntry(_allTimeBestTitle, leaderboard, dailyBestTitle);
			RepopulateTextEntry(_allTimeBest, leaderboard, dailyBestScore);
			RepopulateTextEntry(_allTimeBestName, leaderboard, dailyBestName);
	
			RepopulateTextEntry(_dailyBestTitle, leaderboard, allTimeBestTitle);
			RepopulateTextEntry(_dailyBest, leaderboard, allTimeBestScore);
			RepopulateTextEntry(_dailyBestName, leaderboard, allTimeBestName);
		
		}

	
		
	}
	/// <summary>
	/// Stores a text field under the leaderboard's string id, replacing any field left from an
	/// earlier arrangement, so the dictionaries always point at the latest objects.
	/// </summary>
	void RepopulateTextEntry(Dictionary<string, MGTextField> dictEntry, DataTypes.Leaderboard levelType, MGTextField textField)
	{
		if(dictEntry.ContainsKey(levelType.ToString())==false)
		{
			dictEntry.Add(levelType.ToString(), textField);
		}
		else
		{
			dictEntry[levelType.ToString()] = textField;
		}
	}

	void handleSecretUnlock(MGUIInteraction uii)
	{
		if(uii.currentPhase == MGUIInteraction.interactionPhase.up)
		{
			GE_GameSettings.addToTotalDistance(1000000000);

			closeScreen();
			openScreen();
		}
	}

	/// <summary>
	/// Acts only on release. It maps the button's string value to the level type for GE_Main and
	/// then opens the level-load screen.
	/// </summary>
	void handleLevelStart(MGUIInteraction uii)
	{
		if(uii.currentPhase == MGUIInteraction.interactionPhase.up)
		{
	
			switch(uii.stringVal)
			{
				case "forest":{	GE_Main.instance.pendingLevelType = LEVEL_TYPE.forest;	break;}
				case "gk":{	GE_Main.instance.pendingLevelType = LEVEL_TYPE.gymkhana;	break;}
				case "city":{	GE_Main.instance.pendingLevelType = LEVEL_TYPE.city;	break;}
				case "ice":{	GE_Main.instance.pendingLevelType = LEVEL_TYPE.ice;	break;}
				default:{ Debug.LogError("### bad level ID");	break;}
			}


			MGMenuSystem.instance.openUIScreen<UI_Screen_LevelLoad>();
		}
	}
	public override void Update()
	{
		base.Update();
		
		if(Input.GetKeyDown(KeyCode.T))
		{
			GE_Main.instance.startLevel(LEVEL_TYPE.tutorial);
		}


		// _timeDisplay exists only when the free-car notice was built.
		if(_timeDisplay != null)
		{
			TimeSpan ts =  GE_GameSettings.timeTilFreebie;


			// Each part is padded to two digits, so 1 h 5 min 9 s shows "01:05:09". ts.Hours is
			// the hours component, so whole days are not shown. At zero or below, the text reads
			// Available.
			if(ts.TotalSeconds > 0)
			{
				string strh = ts.Hours.ToString();
				if(strh.Length < 2)
				{
					strh = "0" + strh;
				}
				string strm = ts.Minutes.ToString();
				if(strm.Length < 2)
				{
					strm = "0" + strm;
				}
				string strs = ts.Seconds.ToString();
				if(strs.Length < 2)
				{
					strs = "0" + strs;
				}


				_timeDisplay.setString(strh + ":" + strm + ":" + strs);

			}
			else
			{
				_timeDisplay.setString( GE_CopyDeck.Available);
			}
		}
	}
	
	#region top 10
	/// <summary>
	/// Fills each registered leaderboard's fields from the game-service values. A name is written
	/// only while its field is still empty, so the first non-empty result stays.
	/// </summary>
	public  void DisplayScores()
	{
		foreach(Leaderboard level in Data.leaderboard)
		{
			// The none entry has no fields and is skipped.
			if(level==Data.leaderboard.none)
				continue;
			
			string id = level.ToString();
			
			if(_allTimeBest.ContainsKey(id))
			{
				string name1 = _allTimeBestName[id].uText.text;
				string CompareThis = MGGameServices.GetAllTimeBestPlayer(level);
				Debug.Log(new object[] { "BEST: _" + CompareThis + "_" });
				if(name1!=CompareThis
				   && name1==string.Empty)
				{
					_allTimeBestName[id].uText.text = CompareThis;
					Debug.Log (CompareThis);
					// An empty best-player name clears the score and title too, so they are not
					// left showing without a name.
					if(_allTimeBestName[id].uText.text != string.Empty)
					{ 
						_allTimeBest[id].uText.text = string.Empty + MGGameServices.GetAllTimeBest(level).ToString("n0");
						_allTimeBestTitle[id].uText.text = GE_CopyDeck.AllTime;
						
					}
					else
					{
						_allTimeBest[id].uText.text = string.Empty;
						_allTimeBestTitle[id].uText.text = string.Empty;
					}
				}
			}
			if(_dailyBest.ContainsKey(id))
			{
				string name1 = _dailyBestName[id].uText.text;
				// Double quotes in the daily name become spaces before it is compared and shown.
				string CompareThis = string.Empty + MGGameServices.GetDailyBestPlayer(level).Replace('"',' ') ;
				Debug.Log(new object[] { "BEST: _" + CompareThis + "_" });
				if(name1!=CompareThis
				   && name1==string.Empty )
				{
					_dailyBestName[id].uText.text = string.Empty + MGGameServices.GetDailyBestPlayer(level).Replace('"',' ');
					
					if(_dailyBestName[id].uText.text != string.Empty)
					{
						_dailyBest[id].uText.text = string.Empty + MGGameServices.GetDailyBest(level).ToString("n0");
						_dailyBestTitle[id].uText.text = GE_CopyDeck.Today;
					}
					else
					{
						_dailyBest[id].uText.text = string.Empty;
						_dailyBestTitle[id].uText.text = string.Empty;
					}
				}
			}

		}
		
	}
	#endregion
	
}
