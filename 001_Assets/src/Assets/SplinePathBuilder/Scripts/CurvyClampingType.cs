/// <summary>
/// How to process t-values greater than 1 (length-normalized) or 0 (value is clamped at 1/0 or wraps around. 
/// </summary>
public enum CurvyClamping
{
	/// <summary>
	/// clamps values
	/// </summary>
	Clamp,
	/// <summary>
	/// cycle values
	/// </summary>
	Loop,
	/// <summary>
	/// clamps and reverses curvy's value
	/// </summary>
	PingPong
}
