using UnityEngine;



/// <summary>
/// Preloader between track select and the race: shows the preloader graphic for at least one frame,
/// then starts the level chosen on track select (GE_Main.pendingLevelType) once.
/// </summary>
public class UI_Screen_LevelLoad : UI_Screen_Thumbdrift_Base
{
	private MGBaseObject _loadingSprite;
	private float _loadStartTimer;
	private float _timeToLoad = 0.1f;
	private bool _didStartLevel;
	
	public override void init()
	{
		base.init();
		
		_triggerMenuMusic = false;
		_handleBackButton = false;
		validInScreenNavTrail = false;
	}
	
	
	protected override void createScreenArrangement()
	{
		resetAnimationData();
		
		_uiCamera.clearFlags = CameraClearFlags.SolidColor;
		
		animatedUIEnabledOnNewObjects = false;
		
		_loadingSprite = createSprite("preloaderGraphic");
		
		animatedUIEnabledOnNewObjects = true;
		
		_loadStartTimer = _timeToLoad;
		_didStartLevel = false;
	}
	
	
	public override void Update()
	{
		base.Update();
		
		if (_loadStartTimer > 0)
		{
			_loadStartTimer -= MGTime.deltaTime;
		}
		else if (_didStartLevel == false)
		{
			_didStartLevel = true;
			GE_Main.instance.startLevel(GE_Main.instance.pendingLevelType);
		}
	}
}
