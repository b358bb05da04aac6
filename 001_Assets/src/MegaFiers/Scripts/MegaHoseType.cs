/*
 * Three members numbered zero to two; Round is the zero default.
 */
using UnityEngine;

public enum MegaHoseType
{
	Round,
	Rectangle,
	DSection,
}
