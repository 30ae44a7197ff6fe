using UnityEngine;



/// <summary>
/// Settings screen the language choice returns to: the standard screen layout plus a back button.
/// </summary>
public class UI_Screen_Settings : UI_Screen_Thumbdrift_Base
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
