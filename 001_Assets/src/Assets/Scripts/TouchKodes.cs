/*
 * Moves the object on X and Z by device tilt, capped at unit length, scaled by speed and frame
 * time.
 */
using UnityEngine;

public class TouchKodes : MonoBehaviour {

	public float speed = 10.0f;
	
	// Update is called once per frame
	void Update () {
		Vector3 dir = Vector3.zero;
		dir.x = -Input.acceleration.y;
		dir.z = Input.acceleration.x;
		
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
		
		dir *= Time.deltaTime;
		transform.Translate(dir * speed);
	}
}
