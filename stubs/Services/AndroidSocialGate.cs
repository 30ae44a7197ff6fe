// Stands in for the phone's share sheet. It prints what would be shared (caption, message, picture)
// and returns once the sheet is handed the share, which is when the caller counts it complete.
using System;
using UnityEngine;

public static class AndroidSocialGate
{
	public static string LastCaption;
	public static string LastMessage;
	public static Texture2D LastImage;

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern = "")
	{
		LastCaption = caption;
		LastMessage = message;
		LastImage = texture;
		Debug.Log("[share sheet] " + caption + ": " + message
			+ (texture != null ? " [picture " + texture.width + "x" + texture.height + "]" : " [no picture]")
			+ (string.IsNullOrEmpty(packageNamePattern) ? string.Empty : " via " + packageNamePattern));
	}
}
