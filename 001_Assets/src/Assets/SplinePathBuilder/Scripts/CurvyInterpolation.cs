using UnityEngine;

/// <summary>
/// Defines how Curvy interpolates between a spline's control points/nodes
/// </summary>
public enum CurvyInterpolation
{
	/// <summary>
	/// simple linear interpolation
	/// </summary>
	Linear,
	/// <summary>
	/// catmul-rom spline
	/// </summary>
	CatmulRom,
	/// <summary>
	/// tcb spline
	/// </summary>
	TCB,
	/// <summary>
	/// Bezier curve
	/// </summary>
	Bezier
}
