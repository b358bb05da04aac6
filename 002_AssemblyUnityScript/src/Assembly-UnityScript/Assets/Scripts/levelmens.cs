/*
 * Component whose Start, Update and Main callbacks are all empty, so it has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class levelmens : MonoBehaviour
{
  public levelmens()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
