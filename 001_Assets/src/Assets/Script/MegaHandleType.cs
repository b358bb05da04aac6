using UnityEngine;

/** Edit mode for spline nodes */
public enum MegaHandleType
{
	/// <summary>
	/// Position is 0, which makes it the default for an unset field. Free is 1.
	/// </summary>
	Position,
	Free,
}
