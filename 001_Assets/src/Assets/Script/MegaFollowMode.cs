using UnityEngine;

/** Determines how the spline will be traversed */
public enum MegaFollowMode
{
	/// <summary>
	/// Alpha is 0 and Distance 1. Unity saves enum fields as their number, so reordering these
	/// members changes saved settings.
	/// </summary>
	Alpha,
	Distance,
}
