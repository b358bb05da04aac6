using UnityEngine;

/** Determines how objects are transformed between two nodes */
public enum MegaWalkMode
{
	/// <summary>
	/// Alpha is 0 and Distance is 1, and saved fields keep these numbers.
	/// </summary>
	Alpha,
	Distance,
}
