/*
 * Downloads a text file of key:value lines and parses each value as an int, a float and a string
 * into in-memory maps. It also copies each value into MGLocalStorage unless the key is listed in
 * omitKeysFromLocalStorage. Awake registers the instance for static access, loadData starts the
 * download as a coroutine, and LoadFinished fires when the request ends, whether or not it failed.
 * Until a load succeeds, the getters read MGLocalStorage instead, so values saved in an earlier
 * run are served. After that, only downloaded values count.
 */
using UnityEngine;

using System;
using System.Xml.XPath;

using System.Collections;
using System.Collections.Generic;
public class MGServerData : MonoBehaviour
{
    public const string emptyVersion = "0.0.0.0"; //Nobody is allowed to have this version

    private static MGServerData _instance;

    private Dictionary<string, string> _stringVals = new Dictionary<string, string>();
    private Dictionary<string, int> _intVals = new Dictionary<string, int>();
    private Dictionary<string, float> _floatVals = new Dictionary<string, float>();

    public static List<string> omitKeysFromLocalStorage = new List<string>();

    public static event Action<WWW> LoadFinished = (a) => { };

    bool _didLoad;

    private void Awake()
    {
        _instance = this;
    }

    public void loadData(string url)
    {
        var w = new WWW(url);
        StartCoroutine(WaitForRequest(w));
    }

    public static MGServerData instance
    {
        get { return _instance; }
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            _didLoad = true;

            string sdata = www.text;

            string[] sdatalines = sdata.Split('\n');

            foreach (string line in sdatalines)
            {
                // Skips blank lines and lines of a single character.
                if (line.Length > 1)
                {

                    string[] kvp = line.Split(':');

                    // MGLocalStorage refuses these writes while no save slot is set, so copying
                    // values into storage needs setSaveSlot to have been called beforehand.
                    if (kvp.Length > 1) parseServerVal(kvp[0], kvp[1], !omitKeysFromLocalStorage.Contains(kvp[0]));
                    else Debug.LogError("### bad KVP structure in server data line: " + line);
                }
            }
        }
        else
        {
            Debug.LogWarning("### failed to load server data > error: " + www.error.ToString());
        }

        LoadFinished(www);
    }

    /// <summary>
    /// One value may be stored under all three types: "5" fills the int, float and string maps. The
    /// last value seen for a key wins, in memory as in storage. Decimals are read with a dot.
    /// </summary>
    private void parseServerVal(string key, string val, bool storeLocal = true)
    {

        int intVal = 0;
        if (Int32.TryParse(val, out intVal))
        {
            _intVals[key] = intVal;
            if (storeLocal) MGLocalStorage.setInt(key, intVal);
        }

        float floatVal = 0;
        if (float.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out floatVal))
        {
            _floatVals[key] = floatVal;
            if (storeLocal) MGLocalStorage.setFloat(key, floatVal);
        }

        _stringVals[key] = val;
        if (storeLocal) MGLocalStorage.setString(key, val);
    }

    public string getString(string key, string defaultVal = "", bool warnIfMissing = false)
    {
        // Once a load has succeeded, a key missing from the download returns defaultVal even if
        // MGLocalStorage holds a value for it.
        if(!_didLoad)return MGLocalStorage.getString(key, defaultVal);

        if (_stringVals.ContainsKey(key))
        {
            return _stringVals[key];
        } else if (warnIfMissing)
        {
            Debug.LogWarning("### MGServerData > string not found for key: " + key);
        }
        return defaultVal;
    }

    public int getInt(string key, int defaultVal = 0, bool warnIfMissing = false)
    {
        if (!_didLoad)return MGLocalStorage.getInt(key, defaultVal);

        if (_intVals.ContainsKey(key))
        {
            return _intVals[key];
        }
        else if (warnIfMissing)
        {
            Debug.LogWarning("### MGServerData > int not found for key: " + key);
        }
        return defaultVal;
    }

    public float getFloat(string key, float defaultVal = 0, bool warnIfMissing = false)
    {
        if (!_didLoad)return MGLocalStorage.getFloat(key, defaultVal);

        if (_floatVals.ContainsKey(key))
        {
            return _floatVals[key];
        }
        else if (warnIfMissing)
        {
            Debug.LogWarning("### MGServerData > float not found for key: " + key);
        }
        return defaultVal;
    }

    /// <summary>
    /// Compares the dot-separated parts as numbers, in order, up to the length of otherVersion.
    /// "1.2.10" against "1.2.9" is true and "1.2" against "1.2.1" is false, while "1.2" against
    /// "1.2.0" and "1.2.3" against "1.2" are both true. disregardBuildNumber leaves otherVersion's
    /// last part out of the comparison. Parts that are not numbers, or that exceed 32767, make
    /// Int16.Parse throw.
    /// </summary>
    public static bool IsVersionNewerOrEqual(string appVersion, string otherVersion, bool disregardBuildNumber = false)
    {
        // An empty version becomes "0" and ".5" becomes "0.5", so the first part is never empty.
        if (string.IsNullOrEmpty(appVersion) || appVersion[0] == '.') appVersion = "0" + appVersion;
        if (string.IsNullOrEmpty(otherVersion) || otherVersion[0] == '.') otherVersion = "0" + otherVersion;

        var us = appVersion.Split('.');
        var them = otherVersion.Split('.');
        for (int i = 0; i < (disregardBuildNumber ? them.Length - 1 : them.Length); i++)
        {
            if ((us.Length <= i && Int16.Parse(them[i]) > 0)) return false;
            if (us.Length <= i) continue;
            if (Int16.Parse(us[i]) > Int16.Parse(them[i])) return true;
            if (Int16.Parse(us[i]) < Int16.Parse(them[i])) return false;
        }
        return true;
    }
}
