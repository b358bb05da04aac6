/*
 * At Start, finds the object named arrow_pointer, keeps it in PointerObject and deactivates it.
 */
using System;
using UnityEngine;

[Serializable]
public class konec2 : MonoBehaviour
{
  public GameObject PointerObject;

  public konec2()
  {
  }

  public virtual void Start()
  {
    this.PointerObject = GameObject.Find("arrow_pointer");
    this.PointerObject.SetActive(false);
  }

  public virtual void Main()
  {
  }
}
