/*
 * Two members, Old and New; Old is zero, the default.
 */
using UnityEngine;

public enum MegaFrameMethod
{
	Old,
	New,
}
