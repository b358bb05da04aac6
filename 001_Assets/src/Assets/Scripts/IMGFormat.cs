/*
 * Two members, Tga and Jpg; Tga is zero, the default value.
 */
using UnityEngine;

public enum IMGFormat
{
	Tga,
	Jpg,
}
