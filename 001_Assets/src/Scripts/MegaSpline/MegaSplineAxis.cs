/*
 * Explicit values 0, 1 and 2, matching Vector3 index order x, y, z.
 */
using UnityEngine;

public enum MegaAxis
{
	X	= 0,
	Y	= 1,
	Z	= 2
}
