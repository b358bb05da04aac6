/*
 * Each frame counts the touches that are neither ended nor canceled and, when at least one
 * remains, logs how many fingers are on the screen.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class povorot : MonoBehaviour
{
  public povorot()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    int touchingCount = 0;
    foreach (Touch touch in Input.touches)
    {
      // Began, moved and stationary touches all count as touching.
      if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
        ++touchingCount;
    }
    if (touchingCount <= 0)
      return;
    MonoBehaviour.print(RuntimeServices.op_Addition(RuntimeServices.op_Addition("User has ", touchingCount), " finger(s) touching the screen"));
  }

  public virtual void Main()
  {
  }
}
