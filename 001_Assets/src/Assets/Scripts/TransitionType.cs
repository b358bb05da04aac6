/*
 * Two members, Move and Fade, with values zero and one.
 */
using UnityEngine;

public enum TransitionType
{
	Move,
	Fade,
}
