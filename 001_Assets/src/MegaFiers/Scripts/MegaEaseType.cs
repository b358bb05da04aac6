/*
 * Twenty members numbered 0 to 19 in declaration order; bounce is zero, the default.
 */
using UnityEngine;

public enum MegaEaseType
{
	bounce,
	InSine,
	InOutSine,
	InOutExpo,
	InOutCirc,
	InQuad,
	OutQuad,
	InOutQuad,
	InOutCubic,
	InOutQuart,
	InQuint,
	OutQuint,
	InOutQuint,
	InBack,
	OutBack,
	InOutBack,
	spring,
	Clerp,
	Lerp,
	Nice,
}
