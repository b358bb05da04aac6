/*
 * Moves the object to a world height of -1400 once at Start and keeps its x and z.
 */
using System;
using UnityEngine;

[Serializable]
public class SkyHeightSetter : MonoBehaviour
{
  public SkyHeightSetter()
  {
  }

  public virtual void Start()
  {
    Vector3 position = this.transform.position;
    position.y = -1400f;
    this.transform.position = position;
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
