/*
 * Three members, Normal, Local and World, numbered zero to two.
 */
using UnityEngine;

public enum MegaPlanarMode
{
	Normal,
	Local,
	World,
}
