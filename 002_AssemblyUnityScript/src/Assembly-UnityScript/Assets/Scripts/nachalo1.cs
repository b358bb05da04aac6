/*
 * At Start, disables the ChangCamers switcher on mCams and enables the intro camera nachcam. When
 * a collider tagged cam enters, it shows TimerObject and LomObject, hides KatObject, re-enables
 * the switcher and turns nachcam off.
 */
using System;
using UnityEngine;

[Serializable]
public class nachalo1 : MonoBehaviour
{
  public Camera nachcam;
  public GameObject TimerObject;
  public GameObject KatObject;
  public GameObject LomObject;

  public nachalo1()
  {
  }

  public virtual void Start()
  {
    ((Behaviour) GameObject.Find("mCams").GetComponent(typeof (ChangCamers))).enabled = false;
    this.nachcam.enabled = true;
  }

  public virtual void OnTriggerEnter(Collider other)
  {
    if (!(other.tag == "cam"))
      return;
    this.TimerObject.SetActive(true);
    this.KatObject.SetActive(false);
    this.LomObject.SetActive(true);
    ((Behaviour) GameObject.Find("mCams").GetComponent(typeof (ChangCamers))).enabled = true;
    this.nachcam.enabled = false;
  }

  public virtual void Main()
  {
  }
}
