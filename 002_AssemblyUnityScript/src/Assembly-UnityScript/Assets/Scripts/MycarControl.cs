/*
 * A serializable MonoBehaviour whose only member is one static int.
 */
using UnityEngine;

[System.Serializable]
public class MycarControl : MonoBehaviour
{
	public static int moshe;
}
