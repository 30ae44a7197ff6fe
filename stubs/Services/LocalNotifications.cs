// Stands in for the phone's local-notification scheduler: its permission prompt (the player allows
// unless a test sets PlayerAllows false), the notifications it holds, and whether the app was opened
// from one (only when a test sets it).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotifications
{
	public class Notification
	{
		public string title;
		public DateTime fireTime;
	}

	public static readonly List<Notification> Scheduled = new List<Notification>();

	public static bool PlayerAllows = true;
	public static bool LaunchedFromNotification;

	private static bool _asked;
	private static bool _allowed;
	private static DateTime _lastAsked;

	/// <summary>
	/// Asks the player once; later calls answer with what the player said.
	/// </summary>
	public static bool RequestPermission()
	{
		if (!_asked)
		{
			_asked = true;
			_allowed = PlayerAllows;
			_lastAsked = DateTime.Now;
			Debug.Log("[notifications] permission asked: " + (_allowed ? "allowed" : "denied"));
		}
		return _allowed;
	}

	public static bool WasAsked { get { return _asked; } }

	public static DateTime LastAsked { get { return _lastAsked; } }

	public static void Schedule(string title, string body, double seconds)
	{
		if (!RequestPermission()) return;
		Scheduled.Add(new Notification { title = title, fireTime = DateTime.Now.AddSeconds(seconds) });
		Debug.Log("[notifications] scheduled \"" + title + "\" / \"" + body + "\" in " + (int)seconds + " s");
	}

	public static void CancelAll()
	{
		Scheduled.Clear();
	}

	public static void Clear()
	{
		Scheduled.Clear();
		PlayerAllows = true;
		LaunchedFromNotification = false;
		_asked = false;
	}
}
