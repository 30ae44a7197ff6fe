// Stand-in for the game engine's application, screen, device and log services (UnityEngine Application, Screen, Debug); headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18
	}
	public enum LogType { Error, Warning, Log, Exception }

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed at 750 by 1334 with no public setter here, unlike Unity,
		/// where they report the real screen.
		/// </summary>
		public static int width { get; private set; } = 750;
		public static int height { get; private set; } = 1334;
		public static float dpi { get; set; } = 326f;
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static int targetFrameRate { get; set; } = -1;

		// Stand-in only: the last address handed to OpenURL, for tests.
		public static string lastOpenedURL;
		/// <summary>
		/// This opens nothing: it only records and prints the URL, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { lastOpenedURL = url; Console.WriteLine("OpenURL: " + url); }

		// Stand-in only: set when the game asks to quit.
		public static bool quitRequested;
		/// <summary>
		/// The process keeps running after OnApplicationQuit and the prefs save, unlike a built
		/// Unity player, which exits.
		/// </summary>
		public static void Quit()
		{
			quitRequested = true;
			foreach (GameObject go in EngineLoop.Objects.ToList()) go.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
			PlayerPrefs.Save();
		}

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void RaiseLog(string msg, string trace, LogType t) { logMessageReceived?.Invoke(msg, trace, t); }
	}

	public class Logger
	{
		public bool logEnabled = true;
		public LogType filterLogType = LogType.Log;
	}

	public static class Debug
	{
		public static readonly Logger unityLogger = new Logger();

		static string Text(object message)
		{
			if (message == null) return "Null";
			if (message is IEnumerable e && !(message is string)) return string.Join(" ", e.Cast<object>().Select(o => o == null ? "Null" : o.ToString()));
			return message.ToString();
		}
		static void Write(LogType t, string prefix, string msg)
		{
			Application.RaiseLog(msg, "", t);
			if (!unityLogger.logEnabled) return;
			if (t == LogType.Log && unityLogger.filterLogType < LogType.Log) return;
			if (t == LogType.Warning && unityLogger.filterLogType < LogType.Warning) return;
			Console.Error.WriteLine(prefix + msg);
		}
		public static void Log(object message) { Write(LogType.Log, "", Text(message)); }
		public static void LogWarning(object message) { Write(LogType.Warning, "Warning: ", Text(message)); }
		public static void LogError(object message) { Write(LogType.Error, "Error: ", Text(message)); }
		public static void LogException(Exception e) { Write(LogType.Exception, "Exception: ", e.ToString()); }
	}
}
