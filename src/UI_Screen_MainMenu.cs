using UnityEngine;



/// <summary>
/// Main menu: the standard background. Opening it marks the main menu as visited, which the daily
/// rewards screen reads to choose between its onward and back buttons.
/// </summary>
public class UI_Screen_MainMenu : UI_Screen_Thumbdrift_Base
{
	public override void openScreen()
	{
		base.openScreen();
		
		GE_Main.instance.hasVisitedMainMenu = true;
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
