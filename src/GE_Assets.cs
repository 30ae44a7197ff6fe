using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared assets: the car templates, the UI colours, the fonts and the camera template the menus
/// copy to show a car.
/// </summary>
public class GE_Assets : MonoBehaviour {

	static GE_Assets _instance;
	public static GE_Assets instance { get { return _instance; } }

	/// <summary>
	/// One inactive template per car of this version, keyed by DataID.
	/// </summary>
	public Dictionary<string, GE_PlayerCar> loadedCars = new Dictionary<string, GE_PlayerCar>();

	public Color color_UI_gold = new Color( 1f, 0.78f, 0.16f, 1f );
	public Color color_UI_darkGrey = new Color( 0.2f, 0.2f, 0.2f, 1f );
	public Color color_UI_beige = new Color( 0.96f, 0.92f, 0.8f, 1f );

	/// <summary>
	/// The font for numbers and names in latin letters, whatever the language.
	/// </summary>
	public Font englishFont;
	public Font font_DINAlternateBold;
	public Font font_robotoCondensedBI;

	/// <summary>
	/// A camera that menus copy to film a car.
	/// </summary>
	public Transform carCam;

	Font _DINAlternateBold;
	Font _robotoCondensedBI;
	Font _roboto;
	Dictionary<DTranslation.eLanguage, Font> _robotoForScript = new Dictionary<DTranslation.eLanguage, Font>();

	void Awake () {

		_instance = this;

		englishFont = new Font( "DINAlternate-Bold" );
		_DINAlternateBold = englishFont;
		_robotoCondensedBI = new Font( "Roboto-BoldCondensedItalic" );
		_roboto = new Font( "Roboto-Regular" );

		// Languages whose letters the latin fonts do not have.
		_robotoForScript[DTranslation.eLanguage.zh_CN] = new Font( "NotoSansSC-Regular" );
		_robotoForScript[DTranslation.eLanguage.zh_TW] = new Font( "NotoSansTC-Regular" );
		_robotoForScript[DTranslation.eLanguage.ja] = new Font( "NotoSansJP-Regular" );
		_robotoForScript[DTranslation.eLanguage.ko] = new Font( "NotoSansKR-Regular" );
		_robotoForScript[DTranslation.eLanguage.ar] = new Font( "NotoSansArabic-Regular" );

		GameObject camObj = new GameObject( "carCam" );
		camObj.transform.SetParent( transform, false );
		camObj.AddComponent<Camera>();
		camObj.SetActive( false );
		carCam = camObj.transform;

		loadCars();
		RefreshFonts();
	}

	/// <summary>
	/// Builds a template for every row of the car sheet that is in this version: the car with its
	/// row's values, its invisible collider and its base pivot.
	/// </summary>
	void loadCars () {

		loadedCars.Clear();

		foreach ( DataTypes.Cars row in Data.Cars ) {

			if ( !GE_PlayerCar.IsAvailableInVersion( row ) ) continue;

			GameObject carObj = new GameObject( row.prefabName );
			carObj.SetActive( false );
			carObj.transform.SetParent( transform, false );

			GameObject pivot = new GameObject( "basePivot" );
			pivot.transform.SetParent( carObj.transform, false );

			GE_PlayerCar car = carObj.AddComponent<GE_PlayerCar>();
			car.carDataID = row.DataID;
			car.carDisplayName = row.nameSpreadsheet;
			car.includeInBuild = true;		// only cars of this version get a template
			car.sponsorUnlockCode = row.secretUnlockCode;
			car.basePivot = pivot;

			carObj.AddComponent<GE_InvisCollider>();

			loadedCars[row.DataID] = car;
		}
	}

	/// <summary>
	/// The DataIDs of the cars nothing but the free-car countdown can unlock that are still locked.
	/// </summary>
	public List<string> getNormalLockedCars () {
		List<string> cars = new List<string>();

		foreach ( DataTypes.Cars row in Data.Cars ) {
			if ( loadedCars.ContainsKey( row.DataID ) && row.IsFreeButLocked() ) cars.Add( row.DataID );
		}

		return cars;
	}

	public int getNumNormalLockedCars () {
		return getNormalLockedCars().Count;
	}

	/// <summary>
	/// The plain font that has the letters of the given language.
	/// </summary>
	public Font GetFont_roboto (DTranslation.eLanguage language) {
		if ( _robotoForScript.ContainsKey( language ) ) return _robotoForScript[language];
		return _roboto;
	}

	/// <summary>
	/// Sets the fonts that carry translated copy for the chosen language: the latin display fonts,
	/// or that language's own font when the latin ones lack its letters.
	/// </summary>
	public void RefreshFonts () {
		DTranslation.eLanguage language = GE_GameSettings.chosenLanguage;

		if ( _robotoForScript.ContainsKey( language ) ) {
			font_DINAlternateBold = _robotoForScript[language];
			font_robotoCondensedBI = _robotoForScript[language];
		}
		else {
			font_DINAlternateBold = _DINAlternateBold;
			font_robotoCondensedBI = _robotoCondensedBI;
		}

		MGTextField.defaultFont = font_DINAlternateBold;
	}
}
