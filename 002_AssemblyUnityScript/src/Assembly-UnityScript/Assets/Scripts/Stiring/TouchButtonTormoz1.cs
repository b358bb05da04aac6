/*
 * Tints the attached GUITexture green when a touch begins on it and gray when that touch ends.
 * This happens only while the object named io sits at a height of exactly 1.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchButtonTormoz1 : MonoBehaviour
{
  public TouchButtonTormoz1()
  {
  }

  public virtual void Update()
  {
    if (GameObject.Find("io").transform.position.y != 1f)
      return;
    if (Input.touches.Length <= 0)
      return;
    for (int index = 0; index < Input.touchCount; ++index)
    {
      // Touches over the button that neither begin nor end this frame, such as moving ones, leave
      // the color unchanged.
      if (this.guiTexture.HitTest(Input.GetTouch(index).position, null))
      {
        if (Input.GetTouch(index).phase == TouchPhase.Began)
          this.guiTexture.color = Color.green;
        if (Input.GetTouch(index).phase == TouchPhase.Ended)
          this.guiTexture.color = Color.gray;
      }
    }
  }

  public virtual void Main()
  {
  }
}
