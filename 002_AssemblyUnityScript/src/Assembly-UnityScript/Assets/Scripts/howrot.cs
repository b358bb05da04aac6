/*
 * Copies Target's full rotation onto this object every frame, so it turns exactly as Target does.
 */
using System;
using UnityEngine;

[Serializable]
public class howrot : MonoBehaviour
{
  public Transform Target;

  public howrot()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    this.transform.rotation = this.Target.rotation;
  }

  public virtual void Main()
  {
  }
}
