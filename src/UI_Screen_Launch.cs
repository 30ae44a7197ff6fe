using UnityEngine;



/// <summary>
/// Launch screen the cross-promotion gate moves on to: the standard background only.
/// </summary>
public class UI_Screen_Launch : UI_Screen_Thumbdrift_Base
{
	public override void Update()
	{
		base.Update();
	}
}
