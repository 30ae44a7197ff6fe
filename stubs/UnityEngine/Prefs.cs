// Stand-in for the game engine's PlayerPrefs (UnityEngine), kept in a plain text file (path: env PLAYERPREFS_PATH, default ~/.local/share/mobile-driving-game/playerprefs.txt); headless, for this project's build, start and tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// File format: one entry a line, "<i|f|s><TAB><key><TAB><value>", with \\, \t, \n and \r escaped in key and value.
	public static class PlayerPrefs
	{
		static readonly object gate = new object();
		static Dictionary<string, (char type, string value)> data;
		static string path;
		static bool dirty;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Save(); }

		public static string DefaultPath
		{
			get
			{
				string env = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
				if (!string.IsNullOrEmpty(env)) return env;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "mobile-driving-game", "playerprefs.txt");
			}
		}

		// Stand-in only: the file the prefs live in. Setting it saves pending changes to the old file, then reloads from the new one.
		public static string FilePath
		{
			get { lock (gate) return path ?? (path = DefaultPath); }
			set { lock (gate) { if (data != null) Save(); path = value; data = null; Load(); } }
		}

		static Dictionary<string, (char, string)> D { get { lock (gate) { if (data == null) Load(); return data; } } }

		static void Load()
		{
			data = new Dictionary<string, (char, string)>();
			dirty = false;
			string p = FilePath;
			if (!File.Exists(p)) return;
			foreach (var line in File.ReadAllLines(p, Encoding.UTF8))
			{
				var parts = line.Split('\t');
				if (parts.Length != 3 || parts[0].Length != 1) continue;
				data[Unescape(parts[1])] = (parts[0][0], Unescape(parts[2]));
			}
		}

		public static void Save()
		{
			lock (gate)
			{
				if (data == null || !dirty) return;
				string p = FilePath;
				string dir = Path.GetDirectoryName(Path.GetFullPath(p));
				Directory.CreateDirectory(dir);
				var sb = new StringBuilder();
				foreach (var kv in data) sb.Append(kv.Value.type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.value)).Append('\n');
				string tmp = p + ".tmp";
				File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
				File.Move(tmp, p, true);
				dirty = false;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static void Set(string key, char type, string value) { lock (gate) { D[key] = (type, value); dirty = true; } }
		// A key holds one value, the last one set; it reads back under any type it parses as (the
		// game stores a server value as int, float and then string under one key, and reads the int).
		static string Get(string key) { lock (gate) return key != null && D.TryGetValue(key, out var e) ? e.Item2 : null; }

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
		public static bool HasKey(string key) { lock (gate) return key != null && D.ContainsKey(key); }
		public static void DeleteKey(string key) { lock (gate) { if (key != null && D.Remove(key)) dirty = true; } }
		public static void DeleteAll() { lock (gate) { D.Clear(); dirty = true; } }
	}
}
