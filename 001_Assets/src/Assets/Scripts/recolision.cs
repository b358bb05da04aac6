/*
 * On entry of a "pol"-tagged collider, calls almostspawn on the respawn component found on ow in
 * Awake.
 */
using UnityEngine;

public class recolision : MonoBehaviour {

	public GameObject ow;
	private respawn respawn;

	void OnTriggerEnter(Collider other){
		
		if (other.tag == "pol") {
		respawn.almostspawn();
		}

	}
    

    void Awake() {
        respawn = ow.gameObject.GetComponent("respawn") as respawn;

    }


    
    }
