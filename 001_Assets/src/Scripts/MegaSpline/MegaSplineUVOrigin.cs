/*
 * Two members, SplineStart and LoftStart; SplineStart is zero, the default.
 */
using UnityEngine;

public enum MegaLoftUVOrigin
{
	SplineStart,
	LoftStart,
}
