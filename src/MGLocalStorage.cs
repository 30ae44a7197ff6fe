/*
 * Wraps PlayerPrefs with keys per save slot: each value is stored under the slot number followed
 * by the key, so slot 2 with key "coins" uses "2coins". Reads go through dictionaries, one per
 * type, that are filled from PlayerPrefs on first access. Each write updates the cache and
 * PlayerPrefs together. Every write also records its key in a comma-joined list, stored as a
 * string under "floatKeys", "intKeys" or "stringKeys", and deleteCurrentSlot uses those lists to
 * find what to remove. A slot must be chosen with setSaveSlot first; the global methods bypass
 * slots and caches.
 */
using UnityEngine;
using System.Collections.Generic;

public class MGLocalStorage
{
	/// <summary>
	/// A value of -1 means no slot is set. Slot writes are then refused, but slot reads still go
	/// ahead using the prefix "-1".
	/// </summary>
	static int _saveSlot = -1;
	/// <summary>
	/// These in-memory copies of the three stored key lists let the add methods skip keys already
	/// listed before appending to the stored list.
	/// </summary>
	static List<string> _floatEntries = new List<string>();
	static List<string> _intEntries = new List<string>();
	static List<string> _stringEntries = new List<string>();

	//cachedPlayerValues
	static Dictionary<string, string> _localStringCache = new Dictionary<string, string>();
    static Dictionary<string, float> _localFloatCache = new Dictionary<string, float>();
    static Dictionary<string, int> _localIntCache = new Dictionary<string, int>();

    /// <summary>
    /// Wipes every PlayerPrefs key, global ones included, but keeps the current slot number.
    /// </summary>
    public static void deleteAll()
    {
    	PlayerPrefs.DeleteAll();
    	_localStringCache.Clear();
    	_localFloatCache.Clear();
    	_localIntCache.Clear();

    	_floatEntries.Clear();
		_intEntries.Clear();
		_stringEntries.Clear();
    }

    /// <summary>
    /// Writes pending PlayerPrefs changes to disk.
    /// </summary>
    public static void saveAll()
    {
		PlayerPrefs.Save();
    }

    public static void setSaveSlot(int inSlot)
    {
    	_saveSlot = inSlot;
    	// The caches and key lists hold the old slot's values and keys under bare keys, so they
    	// have to be dropped when the slot changes, and the new slot's keys listed.
    	_localStringCache.Clear();
    	_localFloatCache.Clear();
    	_localIntCache.Clear();
    	_floatEntries.Clear();
		_intEntries.Clear();
		_stringEntries.Clear();
		precacheValueKeys();
    }

    public static int getCurrentSaveSlot()
    {
    	return _saveSlot;
    }

    public static void deleteCurrentSlot()
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");

    	// The slot's keys are the ones the add*Entry methods list under "floatKeys", "intKeys" and
    	// "stringKeys".
    	string entries = getString("floatKeys") + "," + getString("intKeys") + "," + getString("stringKeys");
    	string[] splitValue = entries.Split(',');
    	for(int i = 0; i < splitValue.Length; i++) 
    	{
			if(splitValue[i] != "slotEntryKeys") PlayerPrefs.DeleteKey(_saveSlot.ToString() + splitValue[i]);
    	}
    	setSaveSlot(_saveSlot); // drops the cached values of the deleted keys
    	
    	setString("floatKeys", string.Empty);
		setString("intKeys", string.Empty);
		setString("stringKeys", string.Empty);

		_floatEntries.Clear();
		_intEntries.Clear();
		_stringEntries.Clear();
    }

    /// <summary>
    /// An empty stored list splits into one empty string, and that empty string is then listed as a
    /// key.
    /// </summary>
    public static void precacheValueKeys()
    {
    	string entries = getString("floatKeys");
    	string[] splitValue = entries.Split(',');
    	foreach(string key in splitValue) { if(!_floatEntries.Contains(key)) _floatEntries.Add(key); }

    	string entries2 = getString("intKeys");
    	string[] splitValue2 = entries2.Split(',');
    	foreach(string key in splitValue2) { if(!_intEntries.Contains(key)) _intEntries.Add(key); } 

    	string entries3 = getString("stringKeys");
    	string[] splitValue3 = entries3.Split(',');
    	foreach(string key in splitValue3) { if(!_stringEntries.Contains(key)) _stringEntries.Add(key); } 
    }

    /// <summary>
    /// Merges keys from the stored list into the cached list, skipping the list's own name. It
    /// returns the cached list itself, so a caller who changes the result changes the cache.
    /// </summary>
    public static List<string> getFloatKeys()
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");

    	string entries = getString("floatKeys");
    	string[] splitValue = entries.Split(',');
    	for(int i = 0; i < splitValue.Length; i++) 
    	{
			if(splitValue[i] != "floatKeys" && !_floatEntries.Contains(splitValue[i])) _floatEntries.Add(splitValue[i]);
    	}
    	
    	return _floatEntries;
    }
    
    public static List<string> getIntKeys()
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");

    	string entries = getString("intKeys");
    	string[] splitValue = entries.Split(',');
    	for(int i = 0; i < splitValue.Length; i++) 
    	{
			if(splitValue[i] != "intKeys" && !_intEntries.Contains(splitValue[i])) _intEntries.Add(splitValue[i]);
    	}
    	
    	return _intEntries;
    }

    public static List<string> getStringKeys()
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");

    	string entries = getString("stringKeys");
    	string[] splitValue = entries.Split(',');
    	for(int i = 0; i < splitValue.Length; i++) 
    	{
			if(splitValue[i] != "stringKeys" && !_stringEntries.Contains(splitValue[i])) _stringEntries.Add(splitValue[i]);
    	}
    	
    	return _stringEntries;
    }

    /// <summary>
    /// Keys must not contain commas, since the list is split on them. The list is saved through
    /// setString, which calls addStringEntry, so the list names themselves end up listed as string
    /// keys.
    /// </summary>
    public static void addFloatEntry(string inKey)
    {
    	if(_saveSlot == -1) { Debug.LogError("checkKeyEntry > no save slot set / failed to add entry key"); return; }
    	if(!_floatEntries.Contains(inKey))
    	{
    		_floatEntries.Add(inKey);
    		string entries = getString("floatKeys");
    		if(entries.Length > 0) entries += ",";
    		entries += inKey;
    		setString("floatKeys", entries);
    	}
    }

    public static void addIntEntry(string inKey)
    {
    	if(_saveSlot == -1) { Debug.LogError("checkKeyEntry > no save slot set / failed to add entry key"); return; }
    	if(!_intEntries.Contains(inKey))
    	{
    		_intEntries.Add(inKey);
    		string entries = getString("intKeys");
    		if(entries.Length > 0) entries += ",";
    		entries += inKey;
    		setString("intKeys", entries);
    	}
    }

    public static void addStringEntry(string inKey)
    {
    	if(_saveSlot == -1) { Debug.LogError("checkKeyEntry > no save slot set / failed to add entry key"); return; }
    	if(!_stringEntries.Contains(inKey))
    	{
    		_stringEntries.Add(inKey);
    		string entries = getString("stringKeys");
    		if(entries.Length > 0) entries += ",";
    		entries += inKey;
    		setString("stringKeys", entries);
    	}
    }

     public static void setFloat(string inKey, float inVal)
    {
    	if(_saveSlot == -1) { Debug.LogError("> no save slot set"); return; }
    	// Colons are stripped, so "a:b" and "ab" name the same stored value.
    	if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

    	addFloatEntry(inKey);
    	if(!_localFloatCache.ContainsKey(inKey)) _localFloatCache.Add(inKey, inVal);
		else _localFloatCache[inKey] = inVal;
		PlayerPrefs.SetFloat(_saveSlot.ToString() + inKey, inVal);
    }

    public static void setInt(string inKey, int inVal)
    {
    	if(_saveSlot == -1) { Debug.LogError("> no save slot set"); return; }
    	if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

    	addIntEntry(inKey);
    	if(!_localIntCache.ContainsKey(inKey)) _localIntCache.Add(inKey, inVal);
		else _localIntCache[inKey] = inVal;
		PlayerPrefs.SetInt(_saveSlot.ToString() + inKey, inVal);
    }

    public static void setString(string inKey, string inVal)
    {
    	if(_saveSlot == -1) { Debug.LogError("> no save slot set"); return; }
    	if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

    	addStringEntry(inKey);
    	if(!_localStringCache.ContainsKey(inKey)) _localStringCache.Add(inKey, inVal);
		else _localStringCache[inKey] = inVal;
		PlayerPrefs.SetString(_saveSlot.ToString() + inKey, inVal);
    }

    /// <summary>
    /// The default only applies on the first read of a key. After that the cached value is
    /// returned, so a later call with a different default still gets the first result.
    /// </summary>
    public static int getInt(string inKey, int defaultValue = 0)
    {
		if(_saveSlot == -1) Debug.LogError("> no save slot set"); 
		if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

		if(!_localIntCache.ContainsKey(inKey))
		{
			_localIntCache.Add(inKey, PlayerPrefs.GetInt(_saveSlot.ToString() + inKey, defaultValue));
		}

		return _localIntCache[inKey];
    }

    public static float getFloat(string inKey, float defaultValue = 0)
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");
    	if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

    	if(!_localFloatCache.ContainsKey(inKey))
		{
			_localFloatCache.Add(inKey, PlayerPrefs.GetFloat(_saveSlot.ToString() + inKey, defaultValue));
		}

		return _localFloatCache[inKey];
    }

    public static string getString(string inKey, string defaultVal = "")
    {
    	if(_saveSlot == -1) Debug.LogError("> no save slot set");
    	if(inKey.Contains(":")) inKey = inKey.Replace(":", string.Empty);

    	if(!_localStringCache.ContainsKey(inKey))
		{
			_localStringCache.Add(inKey, PlayerPrefs.GetString(_saveSlot.ToString() + inKey, defaultVal));
		}

		return _localStringCache[inKey];
    }


    /// <summary>
    /// Global values use the bare key with no slot prefix and no cache, so every slot shares them.
    /// </summary>
    public static void setGlobalFloat(string inKey, float inVal)
    {
    	PlayerPrefs.SetFloat(inKey, inVal);
    }

    public static float getGlobalFloat(string inKey, float defaultValue = 0)
    {
    	return PlayerPrefs.GetFloat(inKey, defaultValue);
    }

    public static void setGlobalInt(string inKey, int inVal)
    {
    	PlayerPrefs.SetInt(inKey, inVal);
    }

    public static int getGlobalInt(string inKey, int defaultValue = 0)
    {
    	return PlayerPrefs.GetInt(inKey, defaultValue);
    }

    public static void setGlobalString(string inKey, string inVal)
    {
    	PlayerPrefs.SetString(inKey, inVal);
    }

    public static string getGlobalString(string inKey, string defaultValue = "")
    {
    	
    	return PlayerPrefs.GetString(inKey, defaultValue);
    }
}
