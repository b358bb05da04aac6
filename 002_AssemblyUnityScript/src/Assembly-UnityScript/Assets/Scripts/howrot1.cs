/*
 * Each frame copies only Target's yaw (Euler y) onto this object and keeps its own x and z Euler
 * angles.
 */
using System;
using UnityEngine;

[Serializable]
public class howrot1 : MonoBehaviour
{
  public Transform Target;

  public howrot1()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    float targetY = this.Target.eulerAngles.y;
    Vector3 rotation = this.transform.eulerAngles;
    rotation.y = targetY;
    this.transform.eulerAngles = rotation;
  }

  public virtual void Main()
  {
  }
}
