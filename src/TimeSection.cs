/*
 * Pairs a length in seconds with a text label.
 */
using UnityEngine;

public class TimeSection
{
	public float duration = 0;//seconds
	public string label = string.Empty;
}
