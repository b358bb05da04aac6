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
    float targetY = this.Target.rotation.y;
    Quaternion rotation = this.transform.rotation;
    rotation.y = targetY;
    this.transform.rotation = rotation;
  }

  public virtual void Main()
  {
  }
}
