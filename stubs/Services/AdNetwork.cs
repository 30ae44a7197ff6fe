// Stands in for the ad network that serves rewarded videos. A video plays for a few seconds of game
// time, then is reported watched (rewarded) and closed. It answers "no video" only when a test sets NoVideo.
using System;
using UnityEngine;

public static class AdNetwork
{
	public static bool NoVideo;
	public static float VideoSeconds = 5f;

	public static void ShowRewardedVideo(Action onOpened, Action onRewarded, Action onClosed, Action<string> onFailed)
	{
		if (NoVideo)
		{
			Debug.Log("[ad network] no video");
			ServiceClock.After(0f, () => onFailed("no video"));
			return;
		}
		Debug.Log("[ad network] rewarded video playing");
		ServiceClock.After(0f, () => {
			onOpened();
			ServiceClock.After(VideoSeconds, () => {
				Debug.Log("[ad network] rewarded video watched");
				onRewarded();
				onClosed();
			});
		});
	}
}
