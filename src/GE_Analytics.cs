/*
 * Reports game events to AnalyticsService. Each public method names one event and passes its
 * values to Send as alternating key and value arguments, and Send packs them into a dictionary
 * before logging.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sends the game's events, each with its values, to the analytics service.
/// </summary>
public class GE_Analytics
{
	public static void Screen(string screenName)
	{
		Send("Screen", "name", screenName);
	}

	public static void PassMission(int missionNum)
	{
		Send("PassMission", "mission", missionNum);
	}

	public static void SkipMission(int missionNum)
	{
		Send("SkipMission", "mission", missionNum);
	}

	public static void DoubleCoins(int coinsThisRun, int coinsTotal, int carsOwned)
	{
		Send("DoubleCoins", "coinsThisRun", coinsThisRun, "coinsTotal", coinsTotal, "carsOwned", carsOwned);
	}

	public static void SkipCoinDoubler(int coinsThisRun, int coinsTotal, int carsOwned)
	{
		Send("SkipCoinDoubler", "coinsThisRun", coinsThisRun, "coinsTotal", coinsTotal, "carsOwned", carsOwned);
	}

	public static void ChangeLanguage(string language)
	{
		Send("ChangeLanguage", "language", language);
	}

	public static void ShareImage(string car, int distance)
	{
		Send("ShareImage", "car", car, "distance", distance);
	}

	public static void StartTwitterCar()
	{
		Send("StartTwitterCar");
	}

	public static void TwitterCarSuccessful()
	{
		Send("TwitterCarSuccessful");
	}

	private static void Send(string eventName, params object[] keysAndValues)
	{
		Dictionary<string, object> values = new Dictionary<string, object>();
		// Arguments are read two at a time, and a trailing key with no value is dropped. A key
		// repeated later overwrites the earlier value. For example, ShareImage("GTR", 900) gives
		// {car: "GTR", distance: 900}, and no arguments give an empty dictionary. A non-string key
		// throws InvalidCastException.
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
		{
			values[(string)keysAndValues[i]] = keysAndValues[i + 1];
		}
		AnalyticsService.LogEvent(eventName, values);
	}
}
