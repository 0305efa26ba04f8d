/*
 * Stand-in for outside code: the second rewarded-video ad network, the one
 * AdsManager.ShowApLovinRewardedVideo falls back on, written from that caller. ShowRewardedVideo
 * plays the video through at once and then calls onEnded, as the network reports a video watched
 * to its end.
 */
using System;

public static class RewardedVideoNetwork
{
	public static void ShowRewardedVideo (Action onEnded)
	{
		if (onEnded != null)
			onEnded ();
	}
}
