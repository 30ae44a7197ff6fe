/*
 * Builds a language-picker screen with one toggle button per language, seven in a left column and
 * six in a right one, each labelled with that language's name in a font chosen for it. Each button
 * carries its language's enum value as an integer; tapping one stores that language, refreshes
 * fonts, logs the change and opens the settings screen.
 */
using UnityEngine;

class UI_Screen_Languages : UI_Screen_Thumbdrift_Base
{

	#region Initialization

	public UI_Screen_Languages ()
	{

	}

	protected override void createScreenArrangement()
	{
		base.createScreenArrangement ();

		createBackBtn();

		int centerX = 0;
		// The first row sits a quarter of the screen height below the top border; for example, a
		// border of 500 and a height of 1000 give 250.
		int startY = (int)topBorder - (int)(height * 0.25f);
		int distanceX = 300;
		int distanceY = -150;

			// The columns sit at x = -150 and x = +150, and each row is 150 lower than the one
			// before.
			AddLanguage(DTranslation.eLanguage.en, new Vector3(centerX-distanceX/2, startY+distanceY*0, 0));


			AddLanguage(DTranslation.eLanguage.es, new Vector3(centerX-distanceX/2, startY+distanceY*1, 0));
			AddLanguage(DTranslation.eLanguage.zh_CN, new Vector3(centerX-distanceX/2, startY+distanceY*2, 0));
			AddLanguage(DTranslation.eLanguage.ja, new Vector3(centerX-distanceX/2, startY+distanceY*3, 0));
			AddLanguage(DTranslation.eLanguage.ko, new Vector3(centerX-distanceX/2, startY+distanceY*4, 0));
			AddLanguage(DTranslation.eLanguage.it, new Vector3(centerX-distanceX/2, startY+distanceY*5, 0));
			AddLanguage(DTranslation.eLanguage.fr, new Vector3(centerX-distanceX/2, startY+distanceY*6, 0));

		AddLanguage(DTranslation.eLanguage.de, new Vector3(centerX+distanceX/2, startY+distanceY*0, 0));

		AddLanguage(DTranslation.eLanguage.ru, new Vector3(centerX+distanceX/2, startY+distanceY*1, 0));
		AddLanguage(DTranslation.eLanguage.pt_PT, new Vector3(centerX+distanceX/2, startY+distanceY*2, 0));
		AddLanguage(DTranslation.eLanguage.zh_TW, new Vector3(centerX+distanceX/2, startY+distanceY*3, 0));
		AddLanguage(DTranslation.eLanguage.ar, new Vector3(centerX+distanceX/2, startY+distanceY*4, 0));
			AddLanguage(DTranslation.eLanguage.car, new Vector3(centerX+distanceX/2, startY+distanceY*5, 0));
	}

	#endregion

	#region Create Objects

	void AddLanguage(DTranslation.eLanguage lang, Vector3 coordinates)
	{
		MGBaseObject button = createSprite ("gToggleBtn");
		// The enum value is stored as the interaction's integer, which ChangeLanguage casts back.
		setObjectInteraction (button, ChangeLanguage, MGUIInteraction.interactionPhase.all, 1.5f, null, (int)lang);
		button.x = coordinates.x;
		button.y = coordinates.y;

		MGTextField txt = createText(DisplayButtonLanguage(lang), MGTextField.hAlign.center,MGTextField.vAlign.center, Color.black, GE_Assets.instance.GetFont_roboto(lang), 50);
		// The button's x and y must be set before this line, because the label is placed from the
		// button's position.
		txt.transform.position = button.transform.position + new Vector3(-18, 30, -50);
	}

	#endregion

	#region Functionality

	string DisplayButtonLanguage(DTranslation.eLanguage lang)
	{
		return Data.copy.setting_languagetranslated.GetCopy(lang);
	}

	void ChangeLanguage(MGUIInteraction uii)
	{
		DTranslation.eLanguage chosenLang = (DTranslation.eLanguage)uii.intVal;

		// The language is stored before fonts are refreshed and before the settings screen opens.
		GE_GameSettings.chosenLanguage = chosenLang;
		GE_Assets.instance.RefreshFonts ();
		GE_Analytics.ChangeLanguage(chosenLang.ToString());
        MGMenuSystem.instance.openUIScreen<UI_Screen_Settings>();
	}

	#endregion

	#region Update

	public override void Update ()
	{
		base.Update ();
	}

	#endregion
}
