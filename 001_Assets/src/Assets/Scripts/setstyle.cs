/*
 * On Awake, hands its helmet, steer and body to the motostyle on "Game Manager", then calls
 * change() so they take the current style.
 */
using UnityEngine;

public class setstyle : MonoBehaviour {

    public GameObject helmet;
    public GameObject steer;
    public GameObject body;
    public GameObject own;

    void Awake()
    {
        own = GameObject.Find("Game Manager");

        own.GetComponent<motostyle>().helmet = helmet;
        own.GetComponent<motostyle>().steer = steer;
        own.GetComponent<motostyle>().body = body;
        own.GetComponent<motostyle>().change();
       
    }

	
}
