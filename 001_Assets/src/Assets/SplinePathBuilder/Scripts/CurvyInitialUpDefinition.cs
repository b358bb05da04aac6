/// <summary>
/// Determines whether a curvy-control point's up-direction is undefined and should be determined by the spline 
/// automatically or a predefined value
/// </summary>
public enum CurvyInitialUpDefinition
{
	/// <summary>
	/// ControlPoint is 0, which makes it the default for an unset field.
	/// </summary>
	ControlPoint,
	MinAxis
}
