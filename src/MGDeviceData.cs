/*
 * Reads the screen size and dpi once, in init, and keeps scale factors derived from them in static
 * fields behind read-only properties. Before init these hold their defaults, and spriteScale and
 * inputMultiplier stay at 1.
 */
using UnityEngine;

public class MGDeviceData {

	static float _uiScale = 1;
	static float _spriteScale = 1;
	static float _deltaScale = 1;
	static float _physicalSize;
	static float _dpi = 72;

	static float _inputMultiplier = 1;
	static float _differenceFromNormalFormFactor = 1;

	public static bool _isTablet;

	public static void init()
	{
		_dpi = Screen.dpi == 0 ? 72 : Screen.dpi;
		
		float width = Screen.width/_dpi;
		float height = Screen.height/_dpi;
		_physicalSize = Mathf.Sqrt(Mathf.Pow(width, 2) + Mathf.Pow(height, 2));
		
		// UI scale falls as the diagonal in inches grows. A 5-inch screen gives 0.8, and below
		// about 2.67 inches the cap of 1.5 applies.
		_uiScale = 4/_physicalSize;
		if(_uiScale > 1.5f) _uiScale = 1.5f;
		// At 326 dpi this gives about 0.22. At 72 dpi or less it stays 1.
		if(_dpi > 72) _deltaScale = 72/_dpi;
		if(Screen.height > Screen.width)
		{
			// A width of 1080 gives about 1.46.
			_differenceFromNormalFormFactor = 1580f/Screen.width;
			if(_differenceFromNormalFormFactor < 1) _differenceFromNormalFormFactor = 1;
			
		}

		float diagonal = Screen.width*Screen.width + Screen.height*Screen.height;
		diagonal = Mathf.Sqrt(diagonal);
		// This is the same diagonal in inches as _physicalSize, and anything over 7 counts as a
		// tablet.
		_isTablet = ( diagonal / _dpi > 7 );
	}

	public static float differenceFromNormalFormFactor
	{
		get { return _differenceFromNormalFormFactor; }
	}

	public static float inputMultiplier
	{
		get { return _inputMultiplier; }
	}

	public static float dpi
	{
		get { return _dpi; }
	}

	public static float deltaScale
	{
		get { return _deltaScale; }
	}

	public static float uiScale
    {
        get { return _uiScale; }
    }

    public static float spriteScale
    {
        get { return _spriteScale; }
    }

    public static bool isTablet
    {
    	get { return _isTablet; }
    }
	
}
