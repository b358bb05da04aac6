/*
 * Reapplies the stored color to the attached GUIText material every frame, so changes to the color
 * field show up immediately.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorTinter : MonoBehaviour
{
  public Color32 color;

  public ColorTinter()
  {
    this.color = new Color(0.5f, 1f, 0.1f, 0.5f);
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    this.guiText.material.color = this.color;
  }

  public virtual void Main()
  {
  }
}
