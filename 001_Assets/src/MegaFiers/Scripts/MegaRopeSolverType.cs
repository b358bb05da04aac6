/*
 * Two members, Euler and Verlet; Euler is zero, the default.
 */
using UnityEngine;

public enum MegaRopeSolverType
{
	Euler,
	Verlet,
}
