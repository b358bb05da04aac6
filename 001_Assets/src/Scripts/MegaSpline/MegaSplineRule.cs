/*
 * Five members, Start, End, Filler, Regular and Placed, numbered zero to four.
 */
using UnityEngine;

public enum MegaLoftRuleType
{
	Start,
	End,
	Filler,
	Regular,
	Placed,
}
