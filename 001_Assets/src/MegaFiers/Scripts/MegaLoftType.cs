/*
 * Thirteen members numbered 0 to 12; Simple is the zero default.
 */
using UnityEngine;

public enum MegaLoftType
{
	Simple,
	Complex,
	Clone,
	CloneRules,
	CloneSimple,
	CloneSpline,
	CloneSplineRules,
	CloneSplineSimple,
	Scatter,
	ScatterSimple,
	ScatterSpline,
	MultiMaterial,
	MultiMaterialComplex,
}
