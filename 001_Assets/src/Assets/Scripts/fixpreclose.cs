/*
 * Each frame, disables own's BikeGUI component and hides ui while timeScale is zero, and turns
 * both back on otherwise. ui may be left unassigned, but own must have BikeGUI.
 */
using UnityEngine;

public class fixpreclose : MonoBehaviour
{    public GameObject own;
    public GameObject ui;
	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0f)
        {
            own.GetComponent<BikeGUI>().enabled = false;
            

            if (ui != null)
            {
                ui.SetActive(false);
            }
            
        }
        if (Time.timeScale != 0f)
        {
            own.GetComponent<BikeGUI>().enabled = true;
           
            
            if (ui != null)
            {
                ui.SetActive(true);
            }
           
        }
    }
}
