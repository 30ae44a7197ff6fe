/*
 * Builds a screen with a tinted logo, a message and a hidden Connect button, logs an analytics
 * start, and runs the connect sequence at once. Step1 stores a local flag and steps through four
 * timed status messages, opening the service's page along the way. It then logs success and opens
 * car select with the car name from custom input, about nine and three quarter seconds after
 * starting.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UI_Screen_Twitter : UI_Screen_Thumbdrift_Base
{
    #region Fields
    public static Color twitterColor = new Color((85f / 255f), (172f / 255f), (238f / 255f));
    /// <summary>
    /// Static, so every instance shares it; it starts at NotLoggedIn and nothing here changes it.
    /// </summary>
    public static CurrentTwitterState twitterState = CurrentTwitterState.NotLoggedIn;

    private MGTextField textField;
    private MGButton buttonObject;
    private string carToUnlock = string.Empty;
    #endregion

    #region Enum
    public enum CurrentTwitterState
    {
        NotLoggedIn,
        LoggedInNotFollowing,
        LoggedInFollowing
    }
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

        MGBaseObject obj = createSprite("gLogoTwitter");
        obj.GetComponent<MeshRenderer>().material.color = twitterColor;
        obj.s = 2f; //scale up by 2x default size 

        //position so we have enough room for text boxes etc.
        obj.y = topBorder - obj.h2 - obj.h * 1.5f;

        textField = createText("Connect to Twitter to get a free car", MGTextField.hAlign.center, MGTextField.vAlign.center, twitterColor, GE_Assets.instance.englishFont, 36, rightBorder * 1.25f);
        textField.y = obj.y - obj.h - obj.h2 / 4;

        buttonObject = createLabeledButtonSprite("Connect", "gBtnMedWhite", PressButton);
        buttonObject.GetComponent<MeshRenderer>().material.color = twitterColor;
        buttonObject.y = textField.y - buttonObject.h - buttonObject.h2 / 4;
        // The button starts hidden, and Step1 hides it again after its first wait, so it is never
        // shown during this screen.
        buttonObject.visible = false;

        if (_customInputVal != string.Empty)
            carToUnlock = _customInputVal;

        // The start is logged once per build of the screen, before the sequence begins.
        GE_Analytics.StartTwitterCar();
        PressButton();

    }

    private void PressButton(MGUIInteraction obj = null)
    {
        // Each call starts a new Step1 coroutine; nothing here stops an earlier one.
        StartCoroutine(Step1());
        
    }

    private IEnumerator Step1()
    {
        textField.uText.text = "(STEP 1/4) Checking Twitter...";

        // Stored as soon as the sequence starts, before any wait.
        MGLocalStorage.setInt("twitterSafeGuard", 1);
        yield return new WaitForSeconds(2f);

        buttonObject.visible = false;

        textField.uText.text = "(STEP 2/4) Authorize Twitter to use ThumbDrift...";

        yield return new WaitForSeconds(2f);
        textField.uText.text = "(STEP 3/4) Taking you to Twitter to follow @zentatix";

        yield return new WaitForSeconds(2f);

        Application.OpenURL("http://twitter.com/zentatix");

        yield return new WaitForSeconds(1f);
        textField.uText.text = "(STEP 4/4) Checking to see if following @zentatix";

        yield return new WaitForSeconds(2f);

        textField.uText.text = "Car Unlocked!";

        // Success is logged after the fixed waits, with no result read back from the browser.
        GE_Analytics.TwitterCarSuccessful();
        yield return new WaitForSeconds(.75f);
        MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>(carToUnlock);
    }
    #endregion
}
