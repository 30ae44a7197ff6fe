using UnityEngine;
using System;

/// <summary>
/// Shows the ad network's rewarded video and raises its events: opened, rewarded (watched to the
/// end), finished (closed). When the network has no video nothing is raised.
/// </summary>
public class GE_Advertising
{
	public static event Action OnRewardAdOpened = delegate {};
	public static event Action OnRewardAdRewarded = delegate {};
	public static event Action OnRewardAdFinished = delegate {};

	public static void ShowRewardVideo()
	{
		AdNetwork.ShowRewardedVideo(
			() => OnRewardAdOpened(),
			() => OnRewardAdRewarded(),
			() => OnRewardAdFinished(),
			(error) => Debug.LogWarning("### reward video not shown > " + error)
		);
	}
}
