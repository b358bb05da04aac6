/*
 * At Start, disables the ChangCamers switcher on mCams and enables nachcam. When a collider tagged
 * cam enters, it activates TimerObject, re-enables the switcher and turns nachcam off.
 */
using System;
using UnityEngine;

[Serializable]
public class nachalo : MonoBehaviour
{
  public Camera nachcam;
  public GameObject TimerObject;

  public nachalo()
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
    ((Behaviour) GameObject.Find("mCams").GetComponent(typeof (ChangCamers))).enabled = true;
    this.nachcam.enabled = false;
  }

  public virtual void Main()
  {
  }
}
