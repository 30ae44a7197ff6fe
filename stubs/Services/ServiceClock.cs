// Not a service: the frame hook the service stand-ins in this folder use to answer after some game
// time, as the real services answer later from their own threads. It runs on a hidden engine object
// that is made again when the engine has been reset.
using System;
using System.Collections;
using UnityEngine;

public class ServiceClock : MonoBehaviour
{
	private static ServiceClock _runner;

	public static void After(float seconds, Action action)
	{
		if (_runner == null)
		{
			GameObject go = new GameObject("ServiceClock");
			_runner = go.AddComponent<ServiceClock>();
		}
		_runner.StartCoroutine(Wait(seconds, action));
	}

	private static IEnumerator Wait(float seconds, Action action)
	{
		yield return new WaitForSeconds(seconds);
		action();
	}
}
