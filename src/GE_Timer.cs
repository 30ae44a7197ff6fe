using UnityEngine;
using System;

/// <summary>
/// Guards the free-car countdown against a device clock that was turned back.
/// </summary>
public class GE_Timer : MonoBehaviour {

	static GE_Timer _instance;
	public static GE_Timer instance { get { return _instance; } }

	void Awake () {
		_instance = this;
	}

	/// <summary>
	/// False when the clock reads earlier than the last freebie claim (or the start of the
	/// countdown), so the countdown cannot be trusted. True when no claim is stored yet.
	/// </summary>
	public bool statusOk () {
		string s = MGLocalStorage.getString( "lastFreebieDate", string.Empty );
		DateTime lastFreebie;

		if ( s == string.Empty || !DateTime.TryParse( s, out lastFreebie ) ) {
			return true;
		}

		return DateTime.Now >= lastFreebie;
	}
}
