// Stands in for a publisher's cross-promotion panel and its server. The panel opens when created and
// reports itself closed after a moment of game time, as when the player dismisses it.
using System;
using UnityEngine;

public class SMG_CrossPromotion
{
	public static SMG_CrossPromotion Instance { get; private set; }

	/// <summary>
	/// Raised with true when the panel opens and false when it closes.
	/// </summary>
	public static event Action<bool> CrossPromotionPanelActive = delegate {};

	public static float PanelSeconds = 2f;

	public bool serverDataLoaded;

	public static void Initialize()
	{
		if (Instance == null) Instance = new SMG_CrossPromotion();
	}

	public void LoadServerData()
	{
		serverDataLoaded = true;
		Debug.Log("[cross promotion] server data loaded");
	}

	public static void CreateCrossPromotion()
	{
		Debug.Log("[cross promotion] panel open");
		CrossPromotionPanelActive(true);
		ServiceClock.After(PanelSeconds, () => {
			Debug.Log("[cross promotion] panel closed");
			CrossPromotionPanelActive(false);
		});
	}
}
