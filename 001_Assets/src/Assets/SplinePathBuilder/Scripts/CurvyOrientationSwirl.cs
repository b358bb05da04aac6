/*
 * Three members, None, Segment and Spline, numbered zero to two.
 */
using UnityEngine;

public enum CurvyOrientationSwirl
{
	None,
	Segment,
	Spline,
}
