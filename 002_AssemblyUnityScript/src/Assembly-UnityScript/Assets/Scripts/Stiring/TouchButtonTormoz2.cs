/*
 * Checks every active touch each frame and tints the attached GUITexture a half-transparent
 * yellow-green when a touch begins on it, and grey when that touch ends.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchButtonTormoz2 : MonoBehaviour
{
  public TouchButtonTormoz2()
  {
  }

  public virtual void Update()
  {
    if (Input.touches.Length <= 0)
      return;
    for (int index = 0; index < Input.touchCount; ++index)
    {
      if (this.guiTexture.HitTest(Input.GetTouch(index).position, null))
      {
        if (Input.GetTouch(index).phase == TouchPhase.Began)
          this.guiTexture.color = new Color(0.6f, 1f, 0.1f, 0.5f);
        if (Input.GetTouch(index).phase == TouchPhase.Ended)
          this.guiTexture.color = Color.grey;
      }
    }
  }

  public virtual void Main()
  {
  }
}
