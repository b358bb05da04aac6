/*
 * Component whose Start, Update and Main callbacks are all empty, so it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class pribulda : MonoBehaviour
{
  public pribulda()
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
