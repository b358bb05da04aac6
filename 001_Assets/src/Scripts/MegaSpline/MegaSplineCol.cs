/*
 * Serializable enum with two members, Loft as zero and Path as one.
 */
using UnityEngine;
using System.IO;
using System;
using Debug = UnityEngine.Debug;

[System.Serializable]
public enum MegaLoftColMode
{
	Loft,
	Path,
}
