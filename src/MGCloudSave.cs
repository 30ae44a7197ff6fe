/*
 * Packs all local storage values into one string and unpacks such a string back into local
 * storage. The string holds three sections, floats, then ints, then strings, joined by
 * "_tCluster_", and each section holds "key:value" entries joined by "-v-". When decoding, floats
 * and ints are written only if larger than the stored value, unless UpdateAllLocalDataFromCloud
 * has cleared that flag. Strings always overwrite. SyncLocalDataToCloud logs a warning and returns
 * while _isInitialized is false.
 */
using UnityEngine;

public class MGCloudSave
{
	private static bool _isInitialized				= false;
	/// <summary>
	/// Read by decodeKVPSuperCluster when it compares numbers; UpdateAllLocalDataFromCloud sets it.
	/// </summary>
	private static bool _onlyOverrideFromHigherValues= true;
	private static System.Action cd;
	public static event System.Action CloudDataLoaded= () => { };

	public static void Initialize()
	{
	}

	public static void SyncLocalDataToCloud()
	{
		if (!_isInitialized) { Debug.LogWarning("Cloud connection not initialized"); return; }
	}

	public static void UpdateAllLocalDataFromCloud(bool takeHigherValuesOnly=true) {
		_onlyOverrideFromHigherValues = takeHigherValuesOnly;
		Debug.Log("--- UpdateAllLocalDataFromCloud()");
	}

	public static bool IsAvailable { get { return false; } }

	private static string compileKVPSuperCluster() {
		string resultKVP = string.Empty;
		int kvpCount = 0;

		foreach (string storkKey in MGLocalStorage.getFloatKeys()) {
			float tFloat = MGLocalStorage.getFloat(storkKey,0f);
			resultKVP += (kvpCount>0?"-v-":string.Empty) + storkKey + ":" + tFloat;
			kvpCount++;
		}
		// The marker is appended even when a section is empty, so the decoder can tell each
		// value's type by its section position.
		resultKVP += "_tCluster_";				//	C L U S T E R !!

		kvpCount = 0;
		foreach (string storkKey in MGLocalStorage.getIntKeys()) {
			int tInt = MGLocalStorage.getInt(storkKey,0);
			resultKVP += (kvpCount>0?"-v-":string.Empty) + storkKey + ":" + tInt;
			kvpCount++;
		}
		resultKVP += "_tCluster_";				//	C L U S T E R !!

		kvpCount = 0;
		foreach (string storkKey in MGLocalStorage.getStringKeys()) {
			// These three keys are skipped so the storage's own key lists are not packed as data.
			if (
				storkKey == "floatKeys" ||
				storkKey == "intKeys" ||
				storkKey == "stringKeys"
			) continue;

			string tString = MGLocalStorage.getString(storkKey,string.Empty);
			resultKVP += (kvpCount>0?"-v-":string.Empty) + storkKey + ":" + tString;
			kvpCount++;
		}
		return resultKVP;
	}

	private static void decodeKVPSuperCluster(string kvpCluster) {
		string[] kvpChunks 	= kvpCluster.Split(new string[]{"_tCluster_"},System.StringSplitOptions.None);
		string[] kvpParts 	= new string[]{"-v-"};
		string[] kvpResults;
		if (kvpChunks.Length>0) {
			kvpResults = kvpChunks[0].Split(kvpParts,System.StringSplitOptions.None);
			foreach (string kvp in kvpResults) {
				// Split without a limit, so "a:1.5" gives ["a","1.5"]. With the flag set, a cloud
				// 3 against a local 5 keeps 5, and an absent key counts as 0.
				string[] kv = kvp.Split(new char[]{':'});
				if (kv.Length>1) {
					float deFloat = 0f;
					if (float.TryParse(kv[1],out deFloat)) {
						if (!_onlyOverrideFromHigherValues || deFloat>MGLocalStorage.getFloat(kv[0],0)) {
							MGLocalStorage.setFloat(kv[0],deFloat);
						}
					}
				} else {
					Debug.LogError("bad KVP format > kvpChunk: " + kvp);
				}
			}
		}
		if (kvpChunks.Length>1) {
			kvpResults = kvpChunks[1].Split(kvpParts,System.StringSplitOptions.None);
			foreach (string kvp in kvpResults) {
				string[] kv = kvp.Split(new char[]{':'});
				if (kv.Length>1) {
					int deInt = 0;
					if (int.TryParse(kv[1],out deInt)) {
						if (!_onlyOverrideFromHigherValues || deInt>MGLocalStorage.getInt(kv[0],0)) {
							MGLocalStorage.setInt(kv[0],deInt);
						}
					}
				} else {
					Debug.LogError("bad KVP format > kvpChunk: " + kvp);
				}
			}
		}
		if (kvpChunks.Length>2) {
			kvpResults = kvpChunks[2].Split(kvpParts,System.StringSplitOptions.None);
			foreach (string kvp in kvpResults) {
				// A limit of 2 keeps colons inside the value, so "name:a:b" stores "a:b" under
				// "name".
				string[] kv = kvp.Split(new char[]{':'}, 2);
				if (kv.Length>1) {
					MGLocalStorage.setString(kv[0],kv[1]);
				} else {
					Debug.LogError("bad KVP format > kvpChunk: " + kvp);
				}
			}
		}
	}
}
