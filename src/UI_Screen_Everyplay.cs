/*
 * A settings screen with one toggle that flips the stored "useEveryplay" value (default 1, meaning
 * on) and copies it into GE_Main's useEveryplayOverride. The label text and the toggle's sprite
 * frame are set from storage when the screen is built. Both flip together on each release: frame 0
 * with On, frame 1 with Off.
 */
using UnityEngine;



public class UI_Screen_Everyplay : UI_Screen_Thumbdrift_Base
{
	
	private MGTextField _tsfxLabel;
	
	public UI_Screen_Everyplay()
	{
	}
	
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		createBackBtn();
		
		MGBaseObject _bsToggle = createSprite ("gToggleBtn");
		// The handler is registered for all phases, but the stored value flips only on the up
		// phase.
		setObjectInteraction(_bsToggle, handleToggleEveryplay, MGUIInteraction.interactionPhase.all, 1.5f);
		_bsToggle.x = 120;
		_bsToggle.y = 0;

		// get text label size. set it.
		MGTextField _tsf = createText(GE_CopyDeck.SoundFX, MGTextField.hAlign.center, MGTextField.vAlign.center,
									  null, null,
									  46);
		_tsf.transform.position = _bsToggle.transform.position -	slantForward * (_tsf.w2 + _bsToggle.w2 + 30) + new Vector3(-20, 20);
			
		_tsfxLabel = createText(GE_CopyDeck.On, MGTextField.hAlign.center, MGTextField.vAlign.center, null, null, 50);
		_tsfxLabel.transform.position = _bsToggle.transform.position + new Vector3(-18, 30, -50); 
		
		// Frame 0 and the On label are the defaults, so only the off state needs changing.
		if (MGLocalStorage.getInt("useEveryplay", 1) > 0)
		{
		}
		else
		{
			_tsfxLabel.setString(GE_CopyDeck.Off);
			_bsToggle.setCurrentFrame(1);
		}
	}
	
	private void handleToggleEveryplay(MGUIInteraction uii)
	{
		if (uii.currentPhase == MGUIInteraction.interactionPhase.up)
		{
			if (MGLocalStorage.getInt("useEveryplay", 1) > 0)
			{
				MGLocalStorage.setInt("useEveryplay", 0);
				_tsfxLabel.setString(GE_CopyDeck.Off);
				uii.parentObj.setCurrentFrame(1);
			}
			else
			{
				MGLocalStorage.setInt("useEveryplay", 1);
				_tsfxLabel.setString(GE_CopyDeck.On);
				uii.parentObj.setCurrentFrame(0);
			}
		}
			
		// This runs on every phase, so the override always matches storage even when nothing
		// flipped.
		GE_Main.instance.useEveryplayOverride = MGLocalStorage.getInt("useEveryplay", 1) == 1;
	}

		
	public override void Update()
	{
		base.Update();
	}
}
