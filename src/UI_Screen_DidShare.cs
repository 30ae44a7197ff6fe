/*
 * Shows only a tap-to-continue prompt, since the base arrangement is not called. Any release then
 * opens the game-over screen with the "didShare" argument.
 */
using UnityEngine;



public class UI_Screen_DidShare : UI_Screen_Thumbdrift_Base
{
	
	private MGTextField _tsfxLabel;
	
	public UI_Screen_DidShare()
	{
	}
	
	
	protected override void createScreenArrangement()
	{
		MGBaseObject _bsTapToContinue = createSprite("gTapToContinue");
		_bsTapToContinue.y = bottomBorder + _bsTapToContinue.h2 + 50f;
	}
	
	
	public override bool handleUp (int tID, Vector3 tPosition)
	{
		bool _result = base.handleUp(tID, tPosition);
		
		MGMenuSystem.instance.openUIScreen<UI_Screen_Gameover>("didShare");
		
		return _result;
	}

	
	public override void Update()
	{
		base.Update();
	}

	
}
