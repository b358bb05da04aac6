using UnityEngine;

public class fix : MonoBehaviour {

    public GameObject aud;
	// Use this for initialization
	void Start () {
		
		  
		
	}
	
	// Update is called once per frame
	void Update () {
	    // Exact float comparisons: a y between 0 and 1 leaves aud as it is. GameObject.Find runs
	    // every frame and throws if "grou" is absent.
	    if( GameObject.Find("grou").transform.position.y == 1)
        {
            aud.SetActive(true);
        }
	    if( GameObject.Find("grou").transform.position.y == 0)
        {
            aud.SetActive(false);
        }

	
	
	}
}
