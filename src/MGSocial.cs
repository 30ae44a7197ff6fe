/*
 * Sends image sharing to an Android share intent and raises ShareComplete right after starting it.
 */
using UnityEngine;
using System;

public class MGSocial {

	public static void Initialize(){		
		InitializeAndroid();		
	}

	public static void ShareImage(string msg, Texture2D img){		
		ShareImageAndroid(msg, img);				
	}

	public static event Action ShareComplete = delegate {};

	public static void InitializeAndroid(){
	}

		
	public static void ShareImageAndroid(string msg, Texture2D img){
		
		// ShareComplete fires as soon as StartShareIntent returns; nothing here waits for the
		// share to finish.
		AndroidSocialGate.StartShareIntent(GE_CopyDeck.Share, msg, img, String.Empty);		
		ShareComplete();
	}
}
