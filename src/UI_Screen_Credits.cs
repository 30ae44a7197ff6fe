/*
 * Builds a credits screen made of the shared base arrangement and a back button.
 */
using UnityEngine;



public class UI_Screen_Credits : UI_Screen_Thumbdrift_Base
{
	public UI_Screen_Credits()
	{
	}

	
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
