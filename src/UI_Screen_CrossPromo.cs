/*
 * This screen can show a cross-promotion panel and then hands off to the launch screen. openScreen
 * decides whether to request the panel. BannerChanged is subscribed to the panel's active event
 * and opens the launch screen once the panel reports inactive. Update forces the same hand-off
 * after five seconds.
 */
using UnityEngine;


public class UI_Screen_CrossPromo : UI_Screen_Thumbdrift_Base
{
	
	/// <summary>
	/// Seconds left before Update moves the player on, whatever state the panel is in.
	/// </summary>
	private float _timerWait = 5f;
	
	public UI_Screen_CrossPromo()
	{
		
	}
	
	
	public override void init()
	{
		base.init();
		
		validInScreenNavTrail = false;
		_triggerMenuMusic = false;
	}
	
	
	protected override void createScreenArrangement()
	{
		_useBG = false;
		
		base.createScreenArrangement();
		
		if (_bg != null)
			_bg.visible = false;
	}
	
	
	public override void openScreen()
	{
		base.openScreen();
		
		Debug.Log(
			SMG_CrossPromotion.Instance + " : " + 
			GE_GameSettings.timesOpenedGame + " : " + 
			GE_GameSettings.showCrossPromoEvery + " : " + 
			GE_GameSettings.timesOpenedGame + " : " + 
			GE_GameSettings.hasPurchasediAP("gopremium")
		);

		// Subscribing before Initialize and CreateCrossPromotion lets any panel change they raise
		// reach BannerChanged.
		SMG_CrossPromotion.CrossPromotionPanelActive += BannerChanged;

		SMG_CrossPromotion.Initialize();
		
		if (!GE_GameSettings.hasPurchasediAP("gopremium") && !MGNotifications.didOpenFromNotification)
		{
			// The panel appears only on every showCrossPromoEvery-th open after the second. With
			// showCrossPromoEvery 3, opens 3 and 6 qualify. With 2, open 2 fails the > 2 test and
			// open 4 passes.
			if (
				SMG_CrossPromotion.Instance != null && 
				GE_GameSettings.timesOpenedGame %  GE_GameSettings.showCrossPromoEvery == 0 && 
				GE_GameSettings.timesOpenedGame > 2
			)
			{
				Debug.Log("CALLED ACTIVATED");
				
				SMG_CrossPromotion.Instance.LoadServerData();
				SMG_CrossPromotion.CreateCrossPromotion();
			}
			else
			{
				BannerChanged(false);
			}
		}
		else
		{
			BannerChanged(false);
		}
	}
	
	
	public override void Update()
	{
		base.Update();
		
		if (_timerWait < 0.0f)
		{
			BannerChanged(false);
		}
		else
		{
			_timerWait -= Time.deltaTime;
		}
	}
	
	
	/// <summary>
	/// Only the inactive case acts. It unsubscribes before navigating, so this screen stops
	/// reacting to later panel events.
	/// </summary>
	private void BannerChanged (bool isActive)
	{
		if (!isActive)
		{
			SMG_CrossPromotion.CrossPromotionPanelActive -= BannerChanged;
			MGMenuSystem.instance.openUIScreen<UI_Screen_Launch>();
		}
	}
	
	
}
