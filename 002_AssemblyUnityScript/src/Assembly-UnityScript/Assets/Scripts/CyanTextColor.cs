/*
 * Sets the attached GUIText material to cyan in Awake, so it applies before any Start callback.
 */
using System;
using UnityEngine;

[Serializable]
public class CyanTextColor : MonoBehaviour
{
  public CyanTextColor()
  {
  }

  public virtual void Awake()
  {
    this.guiText.material.color = Color.cyan;
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
