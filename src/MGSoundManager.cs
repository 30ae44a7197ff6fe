using UnityEngine;
using System.Collections.Generic;

public enum SND_ROUTINE
{
	nothing = 0,
	delay = (1 << 1),
	fade = (1 << 0),	
}

public class MGSoundManager : MonoBehaviour 
{
	static MGSoundManager _instance;
	public static MGSoundManager instance {get{return _instance;}} 
	
	
	
	private bool _didInit = false;
	
	public float _audioSoundVolume {get;private set;}
	
	public float _audioMusicVolume {get;private set;}
	
	private AudioSource _musicSource = null;
	
	private Dictionary<string, MGSoundObj> _soundDictionary = new Dictionary<string, MGSoundObj>();
	
	private List<MGSoundObj> _soundList = new List<MGSoundObj>();	
	
	private List<MGSoundObj> _callbackList = new List<MGSoundObj>();
	
	
	private List<MGSoundObj> _activeLoops = new List<MGSoundObj>();
	
	private List<MGSoundObj> _activeSoundsWithRoutine = new List<MGSoundObj>();	
	
	private string __currentMusic = string.Empty;
	
	private string _currentMusic
	{
		get {return __currentMusic;}
		set { __currentMusic = value;} 
	}
	
	
	
	public static string UI_BtnDownSound = string.Empty;
	public static string UI_BtnUpSound = string.Empty;
	public static string UI_OpenScreenSound = string.Empty;
	
	
	
	public int frameID;
	
	
	
	// Use this for initialization
	void Start ()
	{
		init();
	}
	
	
	public void init()
	{
		
		if(_didInit == true)return;
		
		_didInit = true;
		
		_musicSource = gameObject.AddComponent<AudioSource>();
		
		_instance = this;
		
		
		_audioPrevSettingsDetected = MGLocalStorage.getGlobalFloat("settingsStored",0) == 1.0f;//if this game has any prev settings for the Audio in local memory.
		
		_audioSoundVolume = _audioPrevSettingsDetected == true ? MGLocalStorage.getGlobalFloat("soundOn",1) : 1;
		
		_audioMusicVolume = _audioPrevSettingsDetected == true ? MGLocalStorage.getGlobalFloat("musicVolume",1) : 1;
		
	}
	
	
	
	public void ChangeVolume(float soundVol)
	{
		
		Debug.Log("_audioSoundVolume: " + _audioSoundVolume + " soundVol: " + soundVol);
		
		if(_audioSoundVolume != soundVol)
		{
			_audioSoundVolume = soundVol;
			
			foreach (KeyValuePair<string,MGSoundObj> entry in _soundDictionary)
			{
				MGSoundObj thisSound = entry.Value;
				
				
				if(thisSound.soundName != _currentMusic) //don't adjust the music
				{
					
					thisSound.aSource.volume = thisSound.volume * soundVol;	
					
				}
			}
		}
		
	}
	
	
	
	public bool _audioPrevSettingsDetected = false;
	
	
	
	
	
	public List<string> loadSoundsInFolder(string inFolder)
	{
		List<string> theseSoundNames = new List<string>();
		
		AudioClip[] soundClips;
		
		soundClips = Resources.LoadAll<AudioClip>(inFolder);
		
		foreach(var thisSound in soundClips)
		{			
			
			AudioSource newASource = gameObject.AddComponent<AudioSource>();
			
			newASource.clip = thisSound;
			
			
			MGSoundObj thisSoundObj = new MGSoundObj();
			thisSoundObj.aSource = newASource;
			
			thisSoundObj.aClip = thisSound ;
			
			thisSoundObj.soundName = thisSound.name;
			
			theseSoundNames.Add(thisSound.name);
			
			if(_soundDictionary.ContainsKey(thisSound.name) == false)
			{
				_soundDictionary.Add(thisSound.name, thisSoundObj);
				_soundList.Add(thisSoundObj);
				
				}else{
				
				Debug.LogWarning("duplicate sound with the name: " + thisSound.name);
				
			}
			
		}
		
		return theseSoundNames;
	}
	
	
	
	public void fadeSoundToTargetVol(string inSoundName, float inTargetVol, float inFadeLength)
	{
		fadeSoundToTargetVol(getSoundObjByName(inSoundName),inTargetVol,inFadeLength);
	}
	
	
	public void fadeSoundToTargetVol(MGSoundObj inSound, float inTargetVol, float inFadeLength)
	{
		if (inSound != null) {
			
			inSound.currentRoutine |= SND_ROUTINE.fade;
			
			inSound.fadeLength = inFadeLength;
			
			inSound.targetVolume = inTargetVol;
			
			inSound.fromVolume = inSound.volume;
			
			inSound.fadeCurrent = 0f;
			
			if(_activeSoundsWithRoutine.Contains(inSound) == false) _activeSoundsWithRoutine.Add(inSound);
		}
	}
	
	
	
	
	public void delaySound(string inSoundName, float delay, bool playAfterDelay)
	{
		delaySound(getSoundObjByName(inSoundName),delay,playAfterDelay);
	}
	
	
	
	public void delaySound(MGSoundObj inSound, float delay, bool playAfterDelay)
	{
		if (inSound != null) {
			
			inSound.currentRoutine |= SND_ROUTINE.delay;
			
			inSound.currentDelay = delay;
			
			inSound.playAfterDelay = playAfterDelay;
			
			if(playAfterDelay == true){
				
				inSound.aSource.volume = 0f;//do this to prevent pops;
			}
			
			if(_activeSoundsWithRoutine.Contains(inSound) == false) _activeSoundsWithRoutine.Add(inSound);
		}
	}
	
	
	
	
	
	
	
	
	public bool checkSoundExists(string soundName)
	{
		return _soundDictionary.ContainsKey(soundName);
	}
	
	
	public MGSoundObj getSoundObjByName(string soundName)
	{
		if(_soundDictionary.ContainsKey(soundName) == true)//check if sound exists
		{
			return _soundDictionary[soundName];
		}else{
			
			Debug.LogWarning("couldn't find sound named: " + soundName);
			return null;
		}
	}

	
public void stopSoundByName(string inName)
{
		
		Debug.Log("stopSoundByName() > _soundDictionary.ContainsKey(inName): "  + _soundDictionary.ContainsKey(inName) + " inName: " + inName);
		
		if(_soundDictionary.ContainsKey(inName) == true)//check if sound exists
		{
			stopSound( _soundDictionary[inName] );
		}
		
		
	}
	
	
	public void stopSound(MGSoundObj inSound)
	{
		
		if(_activeLoops.Contains(inSound)) _activeLoops.Remove(inSound);
		
		inSound.aSource.Stop();
		
	}
	
	
	public void resumeMusic()
	{
		
		if(_musicSource != null)
		{
			if(_musicSource.isPlaying == false)
			{
				_musicSource.Play();
			}
		}
		
	}
	
	
	public void setMusic(string inMusic, bool doLoop = true)
	{
		//did change?
		
		
		
		
		
		Debug.Log("setMusic > inMusic: " + inMusic + " _currentMusic: " +_currentMusic + " _currentMusic==inMusic: " + (_currentMusic == inMusic).ToString() );
		
		if(_musicSource.isPlaying == true)
		{
			if(_currentMusic == inMusic)
			{
				//early
				return;
			}else{
				

				#if !UNITY_WEBGL
				Resources.UnloadAsset( _musicSource.clip );
				#endif
			}
		}
		
		
		if(_currentMusic != string.Empty) stopSoundByName(_currentMusic);
		
		
		_currentMusic = inMusic;
		
		_musicSource.loop = doLoop;
		
		_musicSource.clip = (Resources.Load ("music/" + inMusic)as AudioClip);
		
		_musicSource.volume = _audioMusicVolume;
		
		_musicSource.Play();
	}
	
	
	
	public void stopMusic()
	{
		if(_musicSource.isPlaying == true)
		{
			_musicSource.Stop();
		}
		
		_currentMusic = string.Empty;
		
	}
	
	
	
	public void playGenericUIBtnDown(float vol = 1)
	{
		playSoundByName(UI_BtnDownSound,vol,1);
	}
	
	
	public void playGenericUIBtnUp(float vol = 1)
	{
		playSoundByName(UI_BtnUpSound,vol,1);
	}
	
	public void playGenericOpenScreenSound(float vol = 1)
	{
		if(checkSoundExists(UI_OpenScreenSound) == true) playSoundByName(UI_OpenScreenSound,vol,1);
	}
	
	
	
	public MGSoundObj playSoundByName(string soundName, float inVol = 1, float inPitch = 1f)
	{
		
		
		
		
		if(_soundDictionary.ContainsKey(soundName) == true)//check if sound exists
		{
			
			MGSoundObj thisSound = _soundDictionary[soundName];
			
			return this.playSoundObj(thisSound, inVol,inPitch);
			
		}else{
			if(soundName.Length > 0) Debug.LogWarning("could not find sound named: " + soundName);
		}
		
		
		return null;
	}	
	
	
	
	public void playOneShot(string soundName, float inVol = 1, float inPitch = 1)
	{
		
		MGSoundObj thisSoundObj = getSoundObjByName(soundName);
		
		if(thisSoundObj != null)
		{
			playOneShot(thisSoundObj, inVol, inPitch);
		}
		
	}
	
	public void playOneShot(MGSoundObj soundObj, float inVol = 1, float inPitch = 1)
	{
		if(this._audioSoundVolume == 0)return;
		
		if(soundObj.oneShotTimer >= soundObj.minTimeBetweenOneShots)
		{
			soundObj.aSource.pitch = inPitch;
			
			soundObj.aSource.PlayOneShot(soundObj.aClip, inVol * _audioSoundVolume);
			
			soundObj.oneShotTimer = 0f;
		}
		
	}
	
	
	
	public MGSoundObj playSoundObj(MGSoundObj soundObj, float inVol = 1, float inPitch = 1)
	{
		
		soundObj.volume = inVol;
		soundObj.aSource.pitch = inPitch;
		
		soundObj.aSource.volume = soundObj.volume * _audioSoundVolume;
		
		soundObj.aSource.Play();
		
		return soundObj;
	}
	

	public void ChangeMusicVolume(float newVolume)
    {
        if (_audioMusicVolume != newVolume)
        {
            _audioMusicVolume = Mathf.Clamp01(newVolume);

            if (_musicSource != null)
            {
                _musicSource.volume = _audioMusicVolume;
            }
        }
    }
	
	
	
	public bool loopIsActive(string inName)
	{
		for(int i = _activeLoops.Count - 1; i >= 0; i--)
		{
			if(_activeLoops[i].soundName == inName) return true;
		}
		
		return false;
	}
	
	
	public MGSoundObj startAttachedLoop(MGBaseObject sourceObj, string loopName, float inVol)
	{
		return startAttachedLoop(sourceObj, getSoundObjByName(loopName), inVol);
	}
	
	
	public MGSoundObj startLoop(string loopName, float inVol)
	{
		MGSoundObj loopObj = getSoundObjByName(loopName);
		
		if(loopObj != null)
		{
			loopObj.aSource.loop = true;
			
			if(loopObj.aSource.isPlaying == false) playSoundObj(loopObj, inVol, 1);
		}
		
		return loopObj;
	}
	
	
	public MGSoundObj startAttachedLoop(MGBaseObject sourceObj, MGSoundObj loopObj, float inVol)
	{
		if(loopObj == null) return loopObj;
		
		if(loopObj.loopAttachments == null) loopObj.loopAttachments = new List<MGBaseObject>();
		
		if(loopObj.loopAttachments.Contains(sourceObj) == false)
		{
			loopObj.loopAttachments.Add(sourceObj);
			
			if(loopObj.aSource.isPlaying == false)
			{
				loopObj.aSource.loop = true;
				playSoundObj(loopObj, inVol, 1);
			}
			
			if(_activeLoops.Contains(loopObj) == false) _activeLoops.Add(loopObj);
		}
		
		return loopObj;
	}
	
	
	public void attachSoundCompleteCallback(MGSoundObj soundObj, MGBaseObject callbackObj, string soundCompleteCallback)
	{
		if(soundObj.soundCompleteCallbackObj != null)
		{
			Debug.Log("sound (" + soundObj.soundName + ") already has an active callback: " + soundObj.soundCompleteCallbackObj.name);
		}
		
		soundObj.soundCompleteCallbackObj = callbackObj;
		soundObj.soundCompleteCallbackMethodName = soundCompleteCallback;
		
		if(_callbackList.Contains(soundObj) == false) _callbackList.Add(soundObj);
	}
	
	
	public void stopLoopByName(string inName)
	{
		if(_activeLoops.Count > 0)
		{
			for(int i = _activeLoops.Count - 1; i >= 0; i--)
			{
				if(_activeLoops[i].soundName == inName)
				{
					_activeLoops[i].loopAttachments.Clear();
					
					if(_activeLoops.Count > i) _activeLoops.RemoveAt(i);
				}
			}
		}
		
		stopSoundByName(inName);
	}
	
	
	public void setSoundVolByName(string inName, float inVol)
	{
		MGSoundObj thisSound = getSoundObjByName(inName);
		
		if(thisSound == null) return;
		
		thisSound.volume = inVol;
		thisSound.aSource.volume = thisSound.volume * _audioSoundVolume;
	}
	
	
	void Update()
	{
		frameID++;
		
		if(frameID > 1000) frameID = 0;
		
		for(int i = 0; i < _soundList.Count; i++)
		{
			_soundList[i].oneShotTimer += Time.deltaTime;
		}
		
		if(_callbackList.Count > 0)
		{
			for(int i = _callbackList.Count - 1; i >= 0; i--)
			{
				MGSoundObj thisSound = _callbackList[i];
				
				if(thisSound.aSource.isPlaying == false && thisSound.soundCompleteCallbackObj != null)
				{
					thisSound.soundCompleteCallbackObj.methodInvoke<string>(thisSound.soundCompleteCallbackMethodName, thisSound.soundName);
					
					thisSound.soundCompleteCallbackObj = null;
					
					_callbackList.Remove(thisSound);
				}
			}
		}
		
		if(_activeLoops.Count > 0)
		{
			for(int i = _activeLoops.Count - 1; i >= 0; i--)
			{
				MGSoundObj thisLoop = _activeLoops[i];
				
				for(int j = thisLoop.loopAttachments.Count - 1; j >= 0; j--)
				{
					MGBaseObject thisAttachment = thisLoop.loopAttachments[j];
					
					if(thisAttachment == null) thisLoop.loopAttachments.Remove(thisAttachment);
				}
				
				if(thisLoop.loopAttachments.Count < 1)
				{
					stopSound(thisLoop);
					_activeLoops.Remove(thisLoop);
				}
				
				if(thisLoop.volume == 0f && thisLoop.targetVolume == 0f && thisLoop.currentDelay <= 0f)
				{
					stopSound(thisLoop);
					_activeLoops.Remove(thisLoop);
				}
			}
		}
		
		if(_activeSoundsWithRoutine.Count > 0)
		{
			for(int i = _activeSoundsWithRoutine.Count - 1; i >= 0; i--)
			{
				MGSoundObj thisSound = _activeSoundsWithRoutine[i];
				
				thisSound.runRoutine(_audioSoundVolume);
				
				if(thisSound.currentRoutine == SND_ROUTINE.nothing) _activeSoundsWithRoutine.Remove(thisSound);
			}
		}
	}


}
