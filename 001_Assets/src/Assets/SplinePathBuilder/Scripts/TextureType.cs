/*
 * Explicit int values; UNKNOWN is zero, the default, PNG one, JPG two.
 */
using UnityEngine;

public enum TextureType : int {
	UNKNOWN = 0,
	PNG = 1,
	JPG = 2
}
