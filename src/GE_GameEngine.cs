using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs a race: the car driven on a level, its coins and distance, the recording of its path, and
/// the replay of that recording. The car and the cameras are children of this object, so turning
/// it off hides the race.
/// </summary>
public class GE_GameEngine : MonoBehaviour {

	static GE_GameEngine _instance;
	public static GE_GameEngine instance { get { return _instance; } }

	public LEVEL_TYPE levelType = LEVEL_TYPE.gymkhana;
	public ENGINE_MODE _currentMode = ENGINE_MODE.none;
	public bool isPaused = false;

	public GE_PlayerCar activeCar;
	public Camera gameCamera;

	/// <summary>
	/// 1 at the start of every run; the coin doubler sets 2.
	/// </summary>
	public int coinMultiplier = 1;

	public string currentCarName = string.Empty;
	/// <summary>
	/// Sprite name of the car's sponsor logo; empty when the car has none.
	/// </summary>
	public string currentCarLogo = string.Empty;

	/// <summary>
	/// Replay camera: turns around the car (1 is a full turn), height offset (0 is the default
	/// height) and zoom offset (0 is the default distance, 1 twice as far).
	/// </summary>
	public float replayOrbitAdjustTarget = 0;
	public float replayCamHeightAdjustTarget = 0;
	public float replayCamZoomAdjust = 0;

	public float gameplayCameraHeight = 4f;
	public float gameplayCameraDistance = 10f;
	public float replayCameraHeight = 3f;
	public float replayCameraDistance = 12f;

	int _numCoinsCollected = 0;
	int _numCoinsFromMission = 0;
	float _startZ = 0;
	float _playerDist = 0;

	List<Vector3> _recordedPositions = new List<Vector3>();
	List<Quaternion> _recordedRotations = new List<Quaternion>();

	void Awake () {

		_instance = this;

		GameObject camObj = new GameObject( "gameCamera" );
		camObj.transform.SetParent( transform, false );
		gameCamera = camObj.AddComponent<Camera>();
		gameCamera.fieldOfView = 60;
	}

	/// <summary>
	/// Starts a run of the level with a copy of the selected car (or the first car when none is
	/// selected), and the next mission.
	/// </summary>
	public void startRun (LEVEL_TYPE inLevelType) {

		clearRun();

		levelType = inLevelType;

		GE_PlayerCar template = null;
		if ( GE_Assets.instance.loadedCars.ContainsKey( GE_GameSettings.selectedCar ) ) {
			template = GE_Assets.instance.loadedCars[GE_GameSettings.selectedCar];
		}
		else if ( GE_Assets.instance.loadedCars.ContainsKey( MGLocalStorage.getString( "firstCar", string.Empty ) ) ) {
			template = GE_Assets.instance.loadedCars[MGLocalStorage.getString( "firstCar", string.Empty )];
		}
		else {
			foreach ( GE_PlayerCar car in GE_Assets.instance.loadedCars.Values ) { template = car; break; }
		}

		activeCar = Instantiate( template, transform );
		activeCar.gameObject.SetActive( true );
		activeCar.isInUI = false;
		activeCar.transform.position = Vector3.zero;
		activeCar.transform.rotation = Quaternion.identity;

		currentCarName = activeCar.carDisplayName;
		currentCarLogo = string.Empty;

		_startZ = activeCar.transform.position.z;

		GE_GameSettings.generateMission();
		if ( GE_GameSettings.getCurrentMission() != null ) {
			GE_GameSettings.currentMissionAttempts++;
		}

		_currentMode = ENGINE_MODE.gameplay;
		placeGameplayCamera();
	}

	/// <summary>
	/// Leaves gameplay or replay. The car, the coins and the recording stay for the screens that
	/// follow until clearRun or the next run.
	/// </summary>
	public void stopRun () {
		_currentMode = ENGINE_MODE.none;
		isPaused = false;
	}

	/// <summary>
	/// Ends the run and drops its car, coins and recording.
	/// </summary>
	public void clearRun () {

		stopRun();

		if ( activeCar != null ) {
			Destroy( activeCar.gameObject );
		}
		activeCar = null;

		_numCoinsCollected = 0;
		_numCoinsFromMission = 0;
		coinMultiplier = 1;
		_playerDist = 0;
		_recordedPositions.Clear();
		_recordedRotations.Clear();
	}

	public void addCoinsCollected (int inCoins) {
		_numCoinsCollected += inCoins;
	}

	public void addMissionCoins (int inCoins) {
		_numCoinsFromMission += inCoins;
	}

	public int getNumCoinsCollected () {
		return _numCoinsCollected;
	}

	public int getNumCoinsFromMission () {
		return _numCoinsFromMission;
	}

	/// <summary>
	/// For example 12 collected and 45 from a mission, doubled, gives 114.
	/// </summary>
	public int getNumCoinsTotal () {
		return (_numCoinsCollected + _numCoinsFromMission) * coinMultiplier;
	}

	/// <summary>
	/// The run's distance as shown to the player: how far the car got along z, divided by 10.
	/// </summary>
	public int getDisplayPlayerDist () {
		return GE_GameSettings.divideDistanceValue( (int)_playerDist );
	}

	/// <summary>
	/// Puts the car where it was at that point of the run (0 the start, 1 the end) and films it
	/// with the replay camera. Switches to replay mode.
	/// </summary>
	public void setReplayPoint (float inPoint) {

		if ( activeCar == null || _recordedPositions.Count == 0 ) return;

		_currentMode = ENGINE_MODE.replay;

		int index = Mathf.RoundToInt( Mathf.Clamp01( inPoint ) * ( _recordedPositions.Count - 1 ) );
		activeCar.transform.position = _recordedPositions[index];
		activeCar.transform.rotation = _recordedRotations[index];

		placeReplayCamera();
	}

	void placeGameplayCamera () {
		if ( activeCar == null ) return;

		Vector3 carPos = activeCar.transform.position;
		gameCamera.transform.position = carPos + new Vector3( 0, gameplayCameraHeight, -gameplayCameraDistance );
		gameCamera.transform.LookAt( carPos );
	}

	void placeReplayCamera () {

		float angle = replayOrbitAdjustTarget * Mathf.PI * 2f;
		float distance = replayCameraDistance * ( 1f + replayCamZoomAdjust );
		float height = replayCameraHeight * ( 1f + replayCamHeightAdjustTarget );

		Vector3 carPos = activeCar.transform.position;
		gameCamera.transform.position = carPos + new Vector3( Mathf.Sin( angle ) * distance, height, -Mathf.Cos( angle ) * distance );
		gameCamera.transform.LookAt( carPos );
	}

	void LateUpdate () {

		if ( _currentMode != ENGINE_MODE.gameplay || isPaused || activeCar == null ) return;

		_playerDist = activeCar.transform.position.z - _startZ;

		_recordedPositions.Add( activeCar.transform.position );
		_recordedRotations.Add( activeCar.transform.rotation );

		placeGameplayCamera();
	}
}
