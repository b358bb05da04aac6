using UnityEngine;

/// <summary>
/// Unity still calls the empty Start once and the empty Update every frame.
/// </summary>
public class start : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
