using UnityEngine;

/** Determines how to handle movement at the spline end points */
public enum MegaRepeatMode
{
	/// <summary>
	/// Loop is 0 and the default. Inserting a member earlier renumbers the ones after it.
	/// </summary>
	Loop,
	Clamp,
	PingPong,
	None,
}
