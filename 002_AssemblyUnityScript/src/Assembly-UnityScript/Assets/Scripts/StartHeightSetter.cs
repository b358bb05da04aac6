/*
 * Pins the object's world height at 2 in Start and again every Update, leaving x and z free, so
 * any vertical movement is undone each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class StartHeightSetter : MonoBehaviour
{
  public StartHeightSetter()
  {
  }

  public virtual void Start()
  {
    Vector3 position = this.transform.position;
    position.y = 2f;
    this.transform.position = position;
  }

  public virtual void Update()
  {
    Vector3 position = this.transform.position;
    position.y = 2f;
    this.transform.position = position;
  }

  public virtual void Main()
  {
  }
}
