using System;
using UnityEngine;

[Serializable]
public class menga : MonoBehaviour
{
  public float Timer;

  public menga()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    this.Timer += Time.deltaTime;
    if ((double) this.Timer < 2.0)
      return;
    this.Timer = 0.0f;
  }

  public virtual void Main()
  {
  }
}
