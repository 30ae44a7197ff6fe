using UnityEngine;



/// <summary>
/// Car select: the standard screen layout plus a back button. Opened with a car id by the social
/// unlock flows, it unlocks that car when its row is a Twitter or Facebook unlock.
/// </summary>
public class UI_Screen_CarSelect : UI_Screen_Thumbdrift_Base
{
	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		
		createBackBtn();
		
		if (_customInputVal != string.Empty)
		{
			DCars car = Data.Cars.GetCar(_customInputVal);
			
			if (car != null && (car.twitterUnlocked || car.facebookUnlocked) && GE_GameSettings.isCarOwned(car.DataID) == false)
			{
				GE_GameSettings.unlockCar(car.DataID);
				GE_GameSettings.numCarsOwned++;
			}
		}
	}
	
	
	public override void Update()
	{
		base.Update();
	}
}
