using UnityEngine;



/// <summary>
/// Achievements screen opened from the coin doubler: the standard screen layout plus a back button.
/// </summary>
public class UI_Screen_GameSocial : UI_Screen_Thumbdrift_Base
{
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		createBackBtn();
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
