using UnityEngine;

/// <summary>
/// A drivable car. GE_Assets keeps one inactive template per car of this version; a run and the
/// track select screen each drive or show a copy of it.
/// </summary>
public class GE_PlayerCar : MGBaseObject {

	public string carDataID = string.Empty;
	public string carDisplayName = string.Empty;
	public bool includeInBuild = true;
	public string sponsorUnlockCode = string.Empty;

	/// <summary>
	/// The pivot the body sits on, a child of the car.
	/// </summary>
	public GameObject basePivot;

	/// <summary>
	/// True for a copy shown on a menu screen rather than driven.
	/// </summary>
	public bool isInUI = false;

	/// <summary>
	/// How far along the slant a menu moves this car's name in landscape, for cars that need more
	/// room.
	/// </summary>
	public float uiNameShiftInLS = 0;

	/// <summary>
	/// A car is in this version when the game's version is at or above the row's includeInVersion
	/// ("0" means every version).
	/// </summary>
	public static bool IsAvailableInVersion (DataTypes.Cars car) {
		return MGServerData.IsVersionNewerOrEqual( GE_Main.version, car.includeInVersion );
	}
}
