// Stand-in for the game engine's application, screen, device and log services (UnityEngine Application, Screen, SystemInfo, Debug); headless, for this project's build, start and tests.
using System;
using System.Collections;
using System.IO;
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
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class Screen
	{
		public static int width { get; private set; } = 1334;
		public static int height { get; private set; } = 750;
		public static float dpi { get; set; } = 326f;
		public static bool fullScreen { get; set; } = true;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
		public static int sleepTimeout { get; set; }
		public static Rect safeArea { get { return new Rect(0, 0, width, height); } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate { get; set; } = -1;
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
		public static bool runInBackground { get; set; }
		public static string version { get; set; } = "1.0";
		public static string productName { get; set; } = "mobile-driving-game";
		public static string companyName { get; set; } = "";
		public static string identifier { get; set; } = "com.example.mobiledrivinggame";
		public static string bundleIdentifier { get { return identifier; } }
		public static string unityVersion { get { return "5.6.0f1"; } }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
		// The folder that holds the PlayerPrefs file, so a test's temporary prefs file brings its own folder.
		public static string persistentDataPath
		{
			get
			{
				string p = Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.FilePath));
				Directory.CreateDirectory(p);
				return p;
			}
		}
		public static string temporaryCachePath { get { return Path.GetTempPath().TrimEnd('/', '\\'); } }

		// Stand-in only: the last address handed to OpenURL, for tests.
		public static string lastOpenedURL;
		public static void OpenURL(string url) { lastOpenedURL = url; Console.WriteLine("OpenURL: " + url); }

		// Stand-in only: set when the game asks to quit.
		public static bool quitRequested;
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

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return "headless-" + Environment.MachineName; } }
		public static string deviceModel { get { return "Headless"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static int systemMemorySize { get { return 4096; } }
		public static int graphicsMemorySize { get { return 1024; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static bool supportsVibration { get { return false; } }
	}

	public class Logger
	{
		public bool logEnabled = true;
		public LogType filterLogType = LogType.Log;
	}

	public static class Debug
	{
		public static readonly Logger unityLogger = new Logger();
		public static bool isDebugBuild { get { return true; } }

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
		public static void Log(object message, Object context) { Log(message); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogWarning(object message) { Write(LogType.Warning, "Warning: ", Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
		public static void LogError(object message) { Write(LogType.Error, "Error: ", Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
		public static void LogException(Exception e) { Write(LogType.Exception, "Exception: ", e.ToString()); }
		public static void LogException(Exception e, Object context) { LogException(e); }
		public static void Assert(bool condition, object message = null) { if (!condition) Write(LogType.Assert, "Assertion failed: ", Text(message ?? "")); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c, float t = 0) { }
		public static void Break() { }
	}
}
