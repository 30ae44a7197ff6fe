/*
 * Sets itself as the static instance during init, then runs the base class init.
 */
using UnityEngine;

public class MGMenuSystem : MGCoreSystem	
{
	
	private static MGMenuSystem _instance;
	public static MGMenuSystem instance {get{return _instance;}}
	
	
	
	public override void init()
	{
		
		_instance = this;
		
		
		
		base.init();
	}	
	
	
}
