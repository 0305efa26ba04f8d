/*
 * Stand-in for outside code: the video ad network, written from its callers (MissionConrol asks
 * IsReady, AdsManager shows a rewarded video with a result callback). A shown video plays to its
 * end at once and reports Finished; when the host has made the network not ready it reports
 * Failed. The host sets Advertisement.ready (true at start; set it back after a test).
 */
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// The host's switch: false makes the network have no video to show.
		public static bool ready = true;

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show (string placementId, ShowOptions showOptions)
		{
			ShowResult result = ready ? ShowResult.Finished : ShowResult.Failed;
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback (result);
		}
	}
}
