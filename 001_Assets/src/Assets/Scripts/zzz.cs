using UnityEngine;

public class zzz : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Refreshes every frame. The empty-string prefix turns tik.comlevel into text.
		guiText.text = "" + tik.comlevel;
	}
}
