/*
 * Ten members numbered 0 to 9, from Sine to Lerp.
 */
using UnityEngine;

public enum MegaLoftEaseType
{
	Sine,
	Expo,
	Circ,
	Quad,
	Cubic,
	Quart,
	Quint,
	Back,
	Square,
	Lerp,
}
