/*
 * An empty plain class with no fields, methods or base type.
 */
using UnityEngine;

public class TPFameInfo
{
}
