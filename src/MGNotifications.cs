using UnityEngine;
using System;

/// <summary>
/// Local notifications through the phone's scheduler. The phone asks the player for permission the
/// first time it is needed.
/// </summary>
public class MGNotifications
{
	public static bool isNotificationsAllowed
	{
		get { return LocalNotifications.RequestPermission(); }
	}

	/// <summary>
	/// True once the player has been asked and said no.
	/// </summary>
	public static bool deniedNotifications
	{
		get { return LocalNotifications.WasAsked && !LocalNotifications.RequestPermission(); }
	}

	public static bool didOpenFromNotification
	{
		get { return LocalNotifications.LaunchedFromNotification; }
	}

	/// <summary>
	/// Time since the player was last asked; zero while never asked.
	/// </summary>
	public static TimeSpan timeSinceLastAsked
	{
		get { return LocalNotifications.WasAsked ? DateTime.Now - LocalNotifications.LastAsked : TimeSpan.Zero; }
	}

	public static void ClearNotifications()
	{
		LocalNotifications.CancelAll();
	}

	public static void SetNotification(string title, string subtitle, double seconds)
	{
		LocalNotifications.Schedule(title, subtitle, seconds);
	}

	public static string GetNewCarNotificationCopy()
	{
		return GE_CopyDeck.FreeCar;
	}

	public static string GetNewCarNotificationCopySubtitle()
	{
		return GE_CopyDeck.Available;
	}
}
