using System;
using UnityEngine;

public class UI_Screen_Loading : UI_Screen_Thumbdrift_Base 
{
    // screen that you want to open up after the loading screen - NOTE: THIS WILL BE STATIC SO IT DOESN'T HAVE TO BE PASSED TO THIS SCREEN TO TO OPEN THE NEXT SCREEN

    public static System.Type followUpScreen;

    // screen elements

    private MGBaseObject _loadingSprite;
    /// <summary>
    /// Counts down from _timeToLoad, 0.1 seconds, before the follow-up screen opens.
    /// </summary>
    private float _loadStartTimer;
    private float _timeToLoad = 0.1f;


    //--------------------------------------------------------------------------------
    //
    //	----- FUNCTIONS ARE BELOW THIS POINT -----
    //
    //--------------------------------------------------------------------------------


    // ===========================================================
    //
    // Initialize
    //
    // normally I let MGBaseScreen initialize the display. This is special case because
    // it initializes in a function, createScreenArrangement(); I don't always make the
    // call to init() in MGBaseScreen.
    // ===========================================================
    public override void init()
    {
        base.init();

        // The loading screen plays no menu music, ignores the back button and makes no opening
        // sound.
        _triggerMenuMusic = false;
        _handleBackButton = false;
        triggerSoundOnOpen = false;

    }


    protected override void createScreenArrangement()
    {
        resetAnimationData();

        _uiCamera.clearFlags = CameraClearFlags.SolidColor;

        // Animated UI is turned off only while the preloader sprite is created, then turned back
        // on for later objects.
        animatedUIEnabledOnNewObjects = false;

        _loadingSprite = createSprite("preloaderGraphic", null, true, true, true);
        animatedUIEnabledOnNewObjects = true;
        // The countdown restarts every time the arrangement is built.
        _loadStartTimer = _timeToLoad;
    }


    public override void Update()
    {
        base.Update();

        // At least one frame shows the preloader. Once the timer runs out, the follow-up screen is
        // requested on every Update this screen still receives.
        if (_loadStartTimer > 0)
        {
            _loadStartTimer -= MGTime.deltaTime;
        }
        else
        {
            proceedToMenu(null);
        }
    }

    private void proceedToMenu(MGUIInteraction uii = null)
    {
        // followUpScreen is static and read only at this point, so it must be set before the timer
        // expires.
        MGMenuSystem.instance.openUIScreen(followUpScreen, string.Empty);
    }

}
