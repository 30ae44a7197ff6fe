using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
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
		string previous = _prefsPath;
		_prefsPath = Path.Combine(Path.GetTempPath(), "core-harness-" + Guid.NewGuid().ToString("N") + ".txt");
		PlayerPrefs.FilePath = _prefsPath;
		if (previous != null) File.Delete(previous);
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
	static readonly List<FieldInfo> _emptyCollections = new List<FieldInfo>();
	static readonly List<FieldInfo> _builtObjects = new List<FieldInfo>();

	/// <summary>
	/// Notes the static fields of the game and of the service stand-ins as they are before any
	/// test runs: values that cannot change in place (numbers, text, enums, delegates, nulls),
	/// collections that start empty, and the game's own objects built by a field initialiser (the
	/// data sheets).
	/// </summary>
	[ModuleInitializer]
	internal static void TakeFirstValues()
	{
		Assembly game = typeof(GE_Main).Assembly;
		foreach (Assembly a in new[] { game, typeof(GameCenterManager).Assembly })
		{
			foreach (Type t in a.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				if (t.Namespace != null && t.Namespace.StartsWith("UnityEngine")) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral) continue;
					object v = f.GetValue(null);
					if (v == null || v is string || v is Delegate || f.FieldType.IsValueType)
					{
						if (!f.IsInitOnly) _firstValues[f] = v;
					}
					else if ((v is IList list && !list.IsFixedSize && list.Count == 0) || (v is IDictionary dict && dict.Count == 0))
					{
						_emptyCollections.Add(f);
					}
					else if (!f.IsInitOnly && v.GetType().Assembly == game && v.GetType().GetConstructor(Type.EmptyTypes) != null)
					{
						_builtObjects.Add(f);
					}
				}
			}
		}
	}

	/// <summary>
	/// Puts those static fields back as a new process would have them; collections and objects
	/// that start filled in are left alone.
	/// </summary>
	static void ResetStatics()
	{
		foreach (KeyValuePair<FieldInfo, object> kv in _firstValues) kv.Key.SetValue(null, kv.Value);
		foreach (FieldInfo f in _emptyCollections)
		{
			object v = f.GetValue(null);
			if (v is IList list) list.Clear();
			else if (v is IDictionary dict) dict.Clear();
		}
		foreach (FieldInfo f in _builtObjects) f.SetValue(null, Activator.CreateInstance(f.GetValue(null).GetType()));
	}
}
