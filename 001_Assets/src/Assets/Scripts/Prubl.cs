/*
 * Keeps orthographic size so one world unit spans floatable pixels.
 */
using UnityEngine;

public class Prubl : MonoBehaviour {

	public float floatable = 100.0f;
	void Update () {
		camera.orthographicSize = Screen.height * gameObject.camera.rect.height / floatable / 2.0f;		
	}
}
