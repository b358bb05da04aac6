/*
 * Two members, Linear and Sine; Linear is zero, the default.
 */
using UnityEngine;

public enum MegaShapeEase
{
	Linear,
	Sine,
}
