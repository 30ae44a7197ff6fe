// Stands in for the analytics service. It prints each event with its values and keeps the last
// events so they can be looked at.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class AnalyticsService
{
	public class Event
	{
		public string name;
		public Dictionary<string, object> values;
	}

	public const int Kept = 50;
	public static readonly List<Event> LastEvents = new List<Event>();

	public static void LogEvent(string name, Dictionary<string, object> values)
	{
		StringBuilder sb = new StringBuilder("[analytics] " + name);
		foreach (KeyValuePair<string, object> kvp in values) sb.Append(" " + kvp.Key + "=" + kvp.Value);
		Debug.Log(sb.ToString());

		LastEvents.Add(new Event { name = name, values = values });
		if (LastEvents.Count > Kept) LastEvents.RemoveAt(0);
	}
}
