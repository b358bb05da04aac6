/*
 * Finish trigger that starts with ActiveCamera off. When a collider tagged fir enters, it shows
 * WinObject, mutes and hides the firetruck, zeroes MycarControl.moshe, switches to ActiveCamera
 * and deactivates mCams and Controles.
 */
using System;
using UnityEngine;

[Serializable]
public class konec : MonoBehaviour
{
  public Camera ActiveCamera;
  public GameObject WinObject;
  public GameObject TruckObject;

  public konec()
  {
  }

  public virtual void Start()
  {
    this.ActiveCamera.enabled = false;
  }

  public virtual void OnTriggerEnter(Collider other)
  {
    if (!(other.tag == "fir"))
      return;
    this.WinObject.SetActive(true);
    ((Behaviour) GameObject.Find("firetruck").GetComponent(typeof (AudioSource))).enabled = false;
    MycarControl.moshe = 0;
    this.ActiveCamera.enabled = true;
    GameObject.Find("mCams").SetActive(false);
    GameObject.Find("Controles").SetActive(false);
    // GameObject.Find cannot return inactive objects, so the truck is looked up before being
    // deactivated.
    this.TruckObject = GameObject.Find("firetruck");
    this.TruckObject.SetActive(false);
  }

  public virtual void Main()
  {
  }
}
