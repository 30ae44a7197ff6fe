/*
 * Wraps screen recording behind static calls. The public members report recording as unavailable
 * and inactive, while private iOS helpers drive a ReplayKit instance obtained through
 * ISN_Singleton. Each helper checks ReplayKit's availability (all but InitializeIOS also check
 * active and enabled) before acting and hooks a static ReplayKit event. That event's handler logs
 * the outcome and updates the shared _isSetRecording flag. A successful stop chains into the video
 * share dialog, and when that dialog finishes, its handler may call StartRecording again.
 */
using UnityEngine;

public class MGReplaySystem
{
	
	public static bool isAvailable{
		get{
			return false;
		}
	}

	/// <summary>
	/// Read only by the share-dialog handler: when true and _isSetRecording is still set, finishing
	/// the share dialog calls StartRecording.
	/// </summary>
	public static bool restartRecordingAutomaticallyAfterShare = true;

	public static void Initialize ()
	{
	}

	public static void StartRecording ()
	{
	}

	public static void StopRecording ()
	{
	}

	public static void DiscardRecording ()
	{
	}

	public static void ShareRecording ()
	{
	}

	public static bool IsRecording ()
	{
		return false;
	}
		
	/// <summary>
	/// Set true when ReplayKit reports a successful start, and cleared on a failed start or a
	/// successful stop or discard; a failed stop leaves it unchanged. IsRecordingIOS ORs it with
	/// ReplayKit's own IsRecording.
	/// </summary>
	private static bool _isSetRecording;

	private static void InitializeIOS ()
	{
		if (ISN_Singleton<ISN_ReplayKit>.Instance.IsAvailable) {
			
		}
	}

	private static void StartRecordingIOS ()
	{
		if (ISN_Singleton<ISN_ReplayKit>.Instance.IsAvailable && ISN_Singleton<ISN_ReplayKit>.Instance.isActiveAndEnabled) {
			ISN_ReplayKit.ActionRecordStarted += RKHandleActionRecordStartedIOS;
			bool isEnabledMicrophone = true;
			// Microphone capture is always requested here.
			ISN_Singleton<ISN_ReplayKit>.Instance.StartRecording (isEnabledMicrophone);
		}
	}

	private static void RKHandleActionRecordStartedIOS (ISN_Result res)
	{			
		if (res.IsSucceeded) {
			Debug.Log ("Record was sucssesfully started");						
			_isSetRecording = true;
		} else {
			Debug.Log ("Record start failed: " + res.Error.Description);
			_isSetRecording = false;
		}
	}

	private static void StopRecordingIOS ()
	{
		if (ISN_Singleton<ISN_ReplayKit>.Instance.IsAvailable && ISN_Singleton<ISN_ReplayKit>.Instance.isActiveAndEnabled) {
			ISN_Singleton<ISN_ReplayKit>.Instance.StopRecording ();			
			ISN_ReplayKit.ActionRecordStoped += HandleActionRecordStopedIOS;
		}
	}

	private static void DiscardRecordingIOS ()
	{
		if (ISN_Singleton<ISN_ReplayKit>.Instance.IsAvailable && ISN_Singleton<ISN_ReplayKit>.Instance.isActiveAndEnabled) {
			ISN_Singleton<ISN_ReplayKit>.Instance.DiscardRecording ();
			ISN_ReplayKit.ActionRecordDiscard += HandleActionRecordDiscardIOS;
		}
	}

	private static void HandleActionRecordStopedIOS (ISN_Result res)
	{
		if (res.IsSucceeded) {
			Debug.Log ("Record was sucssesfully stopped");
			_isSetRecording = false;
			ShareRecordingIOS ();
		} else {
			Debug.Log ("Record stop failed: " + res.Error.Description);
		}
	}

	private static void HandleActionRecordDiscardIOS ()
	{
		Debug.Log ("Record was discarded");
		_isSetRecording = false;
	}

	private static void ShareRecordingIOS ()
	{
		if (ISN_Singleton<ISN_ReplayKit>.Instance.IsAvailable && ISN_Singleton<ISN_ReplayKit>.Instance.isActiveAndEnabled) {		
			ISN_ReplayKit.ActionShareDialogFinished += HandleActionShareDialogFinishedIOS;
			ISN_Singleton<ISN_ReplayKit>.Instance.ShowVideoShareDialog ();
		}
	}

	private static bool IsRecordingIOS ()
	{
		return _isSetRecording || ISN_Singleton<ISN_ReplayKit>.Instance.IsRecording;		
	}

	private static void HandleActionShareDialogFinishedIOS (ReplayKitVideoShareResult res)
	{
		// An empty Sources array is logged as the user declining to share.
		if (res.Sources.Length > 0)
		{
			foreach(string source in res.Sources)
			{
				Debug.Log("Success: User has shared the video to:" + source); 
			}
		}
		else 
		{
			Debug.Log("Fail: User declined video sharing!"); 
		}

		if (_isSetRecording && restartRecordingAutomaticallyAfterShare) {
			StartRecording ();
		}
	}
}
