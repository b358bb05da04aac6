/*
 * Adds frame time to Timer and resets it to zero once it reaches two seconds, so the cycle
 * repeats.
 */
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
    if (this.Timer < 2f)
      return;
    this.Timer = 0.0f;
  }

  public virtual void Main()
  {
  }
}
