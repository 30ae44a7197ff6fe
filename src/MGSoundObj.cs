/*
 * Holds the state of one sound: its source and clip, a base volume that is scaled by a parent
 * volume, and a set of routine flags. MGSoundManager advances these flags each frame by calling
 * runRoutine. A pending delay is handled first, so a fade only moves forward once the delay has
 * ended. Each routine clears its own flag when it is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class MGSoundObj  {
	
	public string soundName = string.Empty;
	
	public List<MGBaseObject> loopAttachments = new List<MGBaseObject>();//for looping things
	
	public float minTimeBetweenOneShots = 0.02f;
		
	public float volume = 1;
	public float targetVolume = 1;
	public float fromVolume = 1;
	
	public float fadeLength = 2;
	
	public bool isLooping;
	
	public AudioClip aClip;
	public AudioSource aSource;
	
	public bool playAfterDelay = true;
	
	public float oneShotTimer = 0f;
	
	public SND_ROUTINE currentRoutine;
	
	public float fadeCurrent;
	
	public float currentDelay;
	
	
	
	public MGBaseObject soundCompleteCallbackObj = null;
	public string soundCompleteCallbackMethodName;
	
	
	public void runRoutine(float parentVolume) 
	{
		if(currentRoutine == SND_ROUTINE.nothing) return;
		
		
		if( ( currentRoutine & SND_ROUTINE.delay ) == SND_ROUTINE.delay)
		{	
			currentDelay -= MGTime.deltaTime;			
			
			if(currentDelay <= 0f)
			{	
				//end of delay
				if(playAfterDelay == true)
				{
					
					aSource.volume = volume * parentVolume;
					aSource.time = 0f;
					aSource.Play();
					
					}else{		
					
					
					aSource.Stop();
					
				}
				
				currentRoutine =  currentRoutine & ~SND_ROUTINE.delay;
				
				
				}else{
				
				// Still counting down, so the fade below waits until the delay has finished.
				return;
			}
		}
		
		if( ( currentRoutine & SND_ROUTINE.fade ) == SND_ROUTINE.fade)
		{	
			
			fadeCurrent +=  MGTime.deltaTime;
			if(fadeCurrent > 0f)
			{
				// Linear fade, e.g. from 1 to 0 over 2 seconds gives 0.5 at one second, and stops at
				// the target.
				volume = ( fromVolume + (targetVolume - fromVolume) * Mathf.Min(fadeCurrent/fadeLength, 1f) );
				
			}else{
				
				volume = ( fromVolume );
			}
			
			aSource.volume = volume * parentVolume;
			
			// Once no flag is left, the manager drops this sound from its routine list.
			if(fadeCurrent >= fadeLength) currentRoutine =  currentRoutine & ~SND_ROUTINE.fade;
		}
		
	}
	
}
