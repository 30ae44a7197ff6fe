using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game for a test the way host/Program does, on a fresh temporary save file. The
/// player's inputs are host/Program's own (Program.Tap, Drag, Key, Wheel, Wait, Describe).
/// </summary>
public static class Harness
{
	static string _prefsPath;

	/// <summary>
	/// A first start of the game with nothing saved.
	/// </summary>
	public static GE_Main Boot()
	{
		EngineLoop.Reset();
		ResetStatics();
		_prefsPath = Path.Combine(Path.GetTempPath(), "core-harness-" + Guid.NewGuid().ToString("N") + ".txt");
		PlayerPrefs.FilePath = _prefsPath;
		MGLocalStorage.deleteAll();
		return Program.Launch();
	}

	/// <summary>
	/// A second start of the game: what was saved is written out as on quitting, everything in
	/// memory is dropped, and the game starts again on the same save file.
	/// </summary>
	public static GE_Main Restart()
	{
		if (_prefsPath == null) return Boot();

		PlayerPrefs.Save();
		EngineLoop.Reset();
		ResetStatics();
		// deleteAll drops the caches; it runs on a scratch file so the saved one is not emptied.
		PlayerPrefs.FilePath = _prefsPath + ".scratch";
		MGLocalStorage.deleteAll();
		PlayerPrefs.FilePath = _prefsPath;
		File.Delete(_prefsPath + ".scratch");
		return Program.Launch();
	}

	/// <summary>
	/// The open screen.
	/// </summary>
	public static MGUIScreenBase Screen
	{
		get { return MGMenuSystem.instance == null ? null : MGMenuSystem.instance.getCurrentScreen(); }
	}

	// ---- a new process: static fields back to their first values

	static readonly Dictionary<FieldInfo, object> _firstValues = new Dictionary<FieldInfo, object>();
	static bool _tookFirstValues;

	/// <summary>
	/// Puts the static fields of the game and of the service stand-ins back to the values they had
	/// before the first start, as a new process would have them. Only values that cannot have been
	/// changed in place are restored (numbers, text, enums, delegates, nulls); the game's static
	/// collections filled by their initialisers are left as they are, the stand-ins' records are
	/// emptied.
	/// </summary>
	static void ResetStatics()
	{
		if (!_tookFirstValues)
		{
			_tookFirstValues = true;
			foreach (FieldInfo f in StaticFields())
			{
				object v = f.GetValue(null);
				if (v == null || v is string || v is Delegate || f.FieldType.IsValueType) _firstValues[f] = v;
			}
		}

		foreach (KeyValuePair<FieldInfo, object> kv in _firstValues) kv.Key.SetValue(null, kv.Value);

		// The service stand-ins' records (achievements, scores, notifications, events) start empty.
		foreach (Type t in typeof(GameCenterManager).Assembly.GetTypes())
		{
			if (t.Namespace != null && t.Namespace.StartsWith("UnityEngine")) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsInitOnly || t.ContainsGenericParameters) continue;
				object v = f.GetValue(null);
				if (v is System.Collections.IList list && !list.IsFixedSize) list.Clear();
				else if (v is System.Collections.IDictionary dict) dict.Clear();
			}
		}
	}

	static IEnumerable<FieldInfo> StaticFields()
	{
		var assemblies = new[] { typeof(GE_Main).Assembly, typeof(GameCenterManager).Assembly };
		foreach (Assembly a in assemblies)
		{
			foreach (Type t in a.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				if (t.Namespace != null && t.Namespace.StartsWith("UnityEngine")) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral || f.IsInitOnly) continue;
					yield return f;
				}
			}
		}
	}
}
