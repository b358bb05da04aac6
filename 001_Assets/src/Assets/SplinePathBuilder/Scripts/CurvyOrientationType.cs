using UnityEngine;

/// <summary>
/// Type of orientation
/// </summary>
public enum CurvyOrientation
{
	/// <summary>
	/// Doesn't apply
	/// </summary>
	None,
	/// <summary>
	/// orientation follows the tangent
	/// </summary>
	Tangent,
	/// <summary>
	/// orientation follows the control points
	/// </summary>
	ControlPoints
}
