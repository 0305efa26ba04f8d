/*
 * Stand-in for outside code: the phone's share sheet, written from its caller
 * SceneLoadMain.ShareFunc. ShareURL records what was shared in lastTitle and lastUrl and prints it.
 */
using UnityEngine;

public static class SocialNetworks
{
	public static string lastTitle;
	public static string lastUrl;

	public static void ShareURL (string title, string url)
	{
		lastTitle = title;
		lastUrl = url;
		Debug.Log ("Shared: " + title + " " + url);
	}
}
