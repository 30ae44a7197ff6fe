/*
 * Shows a preloader sprite for a short countdown, then opens car select and forwards the custom
 * input value. Menu music and back-button handling are turned off after base init.
 */
using UnityEngine;

public class UI_Screen_LoadingCarSelect : UI_Screen_Thumbdrift_Base
{
    private MGBaseObject _loadingSprite;
    private float _loadStartTimer;
    private float _timeToLoad = 0.1f;

    public override void init()
    {
        base.init();
        _triggerMenuMusic = false;
        _handleBackButton = false;
    }

    protected override void createScreenArrangement()
    {
        resetAnimationData();

        _uiCamera.clearFlags = CameraClearFlags.SolidColor;

		// Animation is off only while the preloader sprite is created, so this one sprite is added
		// without it.
		animatedUIEnabledOnNewObjects = false;

		_loadingSprite = createSprite("preloaderGraphic");

		animatedUIEnabledOnNewObjects = true;

        _loadStartTimer = _timeToLoad;
       
    }

    public override void Update()
    {
        base.Update();

        // Counts down from 0.1 seconds by MGTime.deltaTime. Once the timer is at or below zero,
        // proceedToMenu is called on every Update until the screen changes.
        if (_loadStartTimer > 0)
        {
            _loadStartTimer -= MGTime.deltaTime;
        }
        else
        {
            proceedToMenu();
        }
    }

    private void proceedToMenu(MGUIInteraction uii = null)
    {
        MGMenuSystem.instance.openUIScreen<UI_Screen_CarSelect>(customInputVal);
    }
}
