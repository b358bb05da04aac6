using UnityEngine;

public class des : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// The object removes itself 5 seconds after it starts.
		Destroy (gameObject, 5.0f);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
