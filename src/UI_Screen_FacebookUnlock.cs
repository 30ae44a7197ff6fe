/*
 * Builds a screen with a tinted logo, a message and a Connect button, then runs the connect
 * sequence at once without waiting for a press. The sequence shows timed status messages and opens
 * the service's page in the browser. After about three and a half seconds it opens car select,
 * passing on the car name received as custom input.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Screen_FacebookUnlock : UI_Screen_Thumbdrift_Base
{
    #region Fields
    /// <summary>
    /// Channels are written as 0 to 255 values divided by 255, to fit the 0 to 1 colour range.
    /// </summary>
    public static Color facebookColor = new Color((59f/255f), (89f/255f), (152f/255f));

    private MGTextField textField;
    private MGButton buttonObject;
    private string carToUnlock = string.Empty;
    #endregion
    
    #region Methods
    public override void init()
    {
        straightUI = true; // turn off slanted ui. Looks a lot better without it.

        base.init();

    }
    
    protected override void createScreenArrangement()
    {
        base.createScreenArrangement();

        //create back button as we will go 1 step up from loading screen, not main menu.
        createBackBtn();

        MGBaseObject obj = createSprite("gLogoFB");
        obj.GetComponent<MeshRenderer>().material.color = facebookColor;
        obj.s = 2f; //scale up by 2x default size 

        //position so we have enough room for text boxes etc.
        obj.y = obj.h2;

        textField = createText("Connect to Facebook to get a free car", MGTextField.hAlign.center, MGTextField.vAlign.center, facebookColor, GE_Assets.instance.englishFont, 36, rightBorder * 1.25f);
        // The text sits obj.h plus a quarter of obj.h2 below the logo; for example, h 100 and h2
        // 50 place it 112.5 below.
        textField.y = obj.y - obj.h - obj.h2 / 4;

        buttonObject = createLabeledButtonSprite("Connect", "gBtnMedWhite", PressButton);
        buttonObject.y = textField.y - buttonObject.h - buttonObject.h2 / 4;
        buttonObject.GetComponent<MeshRenderer>().material.color = facebookColor;

        // carToUnlock stays empty unless the screen was opened with a custom input value.
        if (_customInputVal != string.Empty)
            carToUnlock = _customInputVal;

        // Called directly, with obj left null, so the sequence starts as soon as the screen is
        // built.
        PressButton();

    }

    private void PressButton(MGUIInteraction obj = null)
    {
        textField.uText.text = "Checking with Facebook...";
        StartCoroutine(MakeFollowCALVAVEX());
        // The button stays hidden while the sequence runs.
        buttonObject.visible = false;
    }
    #endregion

    #region Coroutines

    private IEnumerator MakeFollowCALVAVEX()
    {
        textField.uText.text = "Connecting with Facebook to authorise...";
        yield return new WaitForSeconds(1f);

        // Nothing is read back from the browser; the screen moves on after the fixed waits.
        Application.OpenURL("http://facebook.com/zentatix");

        yield return new WaitForSeconds(1f);
        textField.uText.text = "Authorising...";

        yield return new WaitForSeconds(1f);
        textField.uText.text = "Car Unlocked!";

        yield return new WaitForSeconds(.5f);
        MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>(carToUnlock);

        yield return null;
    }

    #endregion
}
