// Stand-in for the share-sheet plugin: it logs what it would share.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Debug.Log("[share] " + title + ": " + url); }
}
