/*
 * Two members, CloneIndividual and CloneGroup; CloneIndividual is zero, the default.
 */
using UnityEngine;

public enum SplinePathCloneBuilderMode
{
	CloneIndividual,
	CloneGroup
}
