/*
 * Finish trigger that starts with the konec camera off and learn hidden. When a collider tagged
 * fir enters, it hides loma and shows learn and WinObject. It also mutes and deactivates the
 * firetruck, zeroes MycarControl.moshe, enables the konec camera and turns off mCams and
 * Controles.
 */
using System;
using UnityEngine;

[Serializable]
public class konec1 : MonoBehaviour
{
  public Camera konec;
  public GameObject WinObject;
  public GameObject learn;
  public GameObject loma;
  public GameObject TruckObject;

  public konec1()
  {
  }

  public virtual void Start()
  {
    this.konec.enabled = false;
    this.learn.SetActive(false);
  }

  public virtual void OnTriggerEnter(Collider other)
  {
    if (!(other.tag == "fir"))
      return;
    this.loma.SetActive(false);
    this.learn.SetActive(true);
    this.WinObject.SetActive(true);
    ((Behaviour) GameObject.Find("firetruck").GetComponent(typeof (AudioSource))).enabled = false;
    MycarControl.moshe = 0;
    this.konec.enabled = true;
    GameObject.Find("mCams").SetActive(false);
    GameObject.Find("Controles").SetActive(false);
    this.TruckObject = GameObject.Find("firetruck");
    this.TruckObject.SetActive(false);
  }

  public virtual void Main()
  {
  }
}
