using UnityEngine;

/// <summary>
/// The start of the game, on the engine's first object. It loads the player's saved state, makes
/// the game's systems and opens the first screen, then keeps time and the cloud save going each
/// frame. Runs are started and closed through it.
/// </summary>
public class GE_Main : MonoBehaviour {

	/// <summary>
	/// The game's version, the one place it is held.
	/// </summary>
	public const string version = "1.4.0";

	static GE_Main _instance;
	public static GE_Main instance { get { return _instance; } }

	public string vnum { get { return version; } }

	/// <summary>
	/// The Resources folder the sounds are loaded from.
	/// </summary>
	public const string soundFolder = "Sounds";

	/// <summary>
	/// The level track select chose, started by the level load screen.
	/// </summary>
	public LEVEL_TYPE pendingLevelType = LEVEL_TYPE.gymkhana;
	public bool hasVisitedMainMenu = false;
	public bool useEveryplayOverride = true;

	/// <summary>
	/// Set by the daily rewards screen with the days it read before its check-in, and whether the
	/// last check-in was 24 hours or more before; the next frame pays those days once, or starts a
	/// new streak.
	/// </summary>
	public bool checkinUpdateSequenceEnabled = false;
	public int checkinDays = 0;
	public bool checkinStreakBroken = false;

	/// <summary>
	/// Seconds since the last full-screen ad.
	/// </summary>
	public float timeSinceLastAd = 0;

	bool _cloudSaveRequired = false;

	void Awake () {
		_instance = this;
	}

	void Start () {

		MGLocalStorage.setSaveSlot( 0 );

		MGDeviceData.init();
		MGTime.Init();

		if ( MGLocalStorage.getString( "chosenLanguage", string.Empty ) == string.Empty ) {
			DTranslation.SetLanguage();
		}
		else {
			// Reading the stored language also sets DTranslation.language.
			DTranslation.eLanguage storedLanguage = GE_GameSettings.chosenLanguage;
		}

		// The sheets refresh from the sheet server; the built-in rows serve until they arrive.
		Data.Reload( null );

		// The tunable settings come from the settings server; the stored or default values serve
		// until they arrive.
		string serverDataURL = System.Environment.GetEnvironmentVariable( "SERVER_DATA_URL" );
		MGServerData serverData = new GameObject( "MGServerData" ).AddComponent<MGServerData>();
		serverData.transform.SetParent( transform, false );
		if ( !string.IsNullOrEmpty( serverDataURL ) ) serverData.loadData( serverDataURL );

		GE_GameSettings.timesOpenedGame++;
		GE_GameSettings.init();
		GE_GameSettings.registerAchievements();

		MGSoundManager soundManager = new GameObject( "MGSoundManager" ).AddComponent<MGSoundManager>();
		soundManager.transform.SetParent( transform, false );
		soundManager.init();
		soundManager.loadSoundsInFolder( soundFolder );
		MGSoundManager.UI_BtnDownSound = "UI_btnDown";
		MGSoundManager.UI_BtnUpSound = "UI_btnUp";
		MGSoundManager.UI_OpenScreenSound = "UI_openScreen";

		GameObject assetsObj = new GameObject( "GE_Assets" );
		assetsObj.transform.SetParent( transform, false );
		assetsObj.AddComponent<GE_Assets>();
		assetsObj.AddComponent<GE_Timer>();

		// A new player is given a first car, one of those nothing else unlocks.
		if ( MGLocalStorage.getString( "firstCar", string.Empty ) == string.Empty ) {
			System.Collections.Generic.List<string> freeCars = GE_Assets.instance.getNormalLockedCars();
			string firstCar = freeCars[Random.Range( 0, freeCars.Count )];
			GE_GameSettings.unlockCar( firstCar );
			GE_GameSettings.numCarsOwned++;
			MGLocalStorage.setString( "firstCar", firstCar );
		}

		// The engine has its own object, which the coin doubler turns off and on.
		new GameObject( "GE_GameEngine" ).AddComponent<GE_GameEngine>();

		MGMenuSystem menuSystem = new GameObject( "MGMenuSystem" ).AddComponent<MGMenuSystem>();
		menuSystem.transform.SetParent( transform, false );
		menuSystem.init();

		MGMenuSystem.instance.openUIScreen<UI_Screen_CrossPromo>();
	}

	void Update () {

		MGTime.handleTime();

		timeSinceLastAd += Time.deltaTime;

		if ( _cloudSaveRequired ) {
			_cloudSaveRequired = false;
			MGCloudSave.SyncLocalDataToCloud();
		}

		if ( checkinUpdateSequenceEnabled ) {
			checkinUpdateSequenceEnabled = false;
			if ( checkinStreakBroken ) GE_GameSettings.resetDailyRewardsAnchorPoint();
			else GE_GameSettings.giveDailyReward( checkinDays );
		}
	}

	/// <summary>
	/// Leaving the game schedules the free-car notification.
	/// </summary>
	void OnApplicationQuit () {
		GE_GameSettings.SetNotificationFreebie();
	}

	/// <summary>
	/// Asks for the local save to go to the cloud; it is sent once on the next frame however many
	/// changes ask for it.
	/// </summary>
	public void flagCloudSaveRequired () {
		_cloudSaveRequired = true;
	}

	/// <summary>
	/// Starts a run of the level and opens the race screen.
	/// </summary>
	public void startLevel (LEVEL_TYPE type) {
		GE_GameEngine.instance.gameObject.SetActive( true );
		GE_GameEngine.instance.startRun( type );
		MGMenuSystem.instance.openUIScreen<UI_Screen_Gameplay>();
	}

	/// <summary>
	/// Ends the run. clearRun also drops the run's car, coins and recording; restart starts the
	/// same level again.
	/// </summary>
	public void closeGame (bool restart, bool clearRun) {

		GE_GameEngine.instance.gameObject.SetActive( true );

		if ( clearRun ) {
			GE_GameEngine.instance.clearRun();
		}
		else {
			GE_GameEngine.instance.stopRun();
		}

		if ( restart ) {
			startLevel( GE_GameEngine.instance.levelType );
		}
	}
}
