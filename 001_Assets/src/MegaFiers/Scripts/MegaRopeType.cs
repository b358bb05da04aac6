/*
 * Four members, Rope, Chain, Hose and Object, numbered zero to three.
 */
using UnityEngine;

public enum MegaRopeType
{
	Rope,
	Chain,
	Hose,
	Object,
}
