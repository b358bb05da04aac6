/*
 * Touch button that switches between two control layouts. Each press on its GUITexture advances
 * camt, and Update shows control1 at 0 and control2 at 1, wrapping 2 back to 0. Presses are also
 * counted in the static PressCount, which is shared by all instances and reset in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class controlchange : MonoBehaviour
{
  public float camt;
  public GameObject control1;
  public GameObject control2;
  [NonSerialized]
  public static int PressCount;

  public controlchange()
  {
  }

  public virtual void Start()
  {
    this.camt = 0.0f;
    controlchange.PressCount = 0;
  }

  public virtual void Update()
  {
    // Once the presses reach 100, the object named timer is looked up and destroyed on every later
    // frame.
    if (controlchange.PressCount >= 100)
      UnityEngine.Object.Destroy(GameObject.Find("timer"));
    if (this.camt == 0f)
    {
      this.control1.active = true;
      this.control2.active = false;
    }
    if (this.camt == 1f)
    {
      this.control1.active = false;
      this.control2.active = true;
    }
    // The wrap comes after the activation checks, so when camt is 2 neither layout changes, and
    // control1 returns only on the next frame.
    if (this.camt == 2f)
      this.camt = 0.0f;
    if (Input.touches.Length <= 0)
      return;
    for (int index = 0; index < Input.touchCount; ++index)
    {
      if (this.guiTexture.HitTest(Input.GetTouch(index).position, null))
      {
        if (Input.GetTouch(index).phase == TouchPhase.Began)
        {
          this.guiTexture.color = Color.yellow;
          ++this.camt;
          ++controlchange.PressCount;
        }
        if (Input.GetTouch(index).phase == TouchPhase.Ended)
          this.guiTexture.color = Color.gray;
      }
    }
  }

  public virtual void Main()
  {
  }
}
