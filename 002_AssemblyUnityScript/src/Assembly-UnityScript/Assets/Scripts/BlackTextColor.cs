/*
 * Turns the attached GUIText's material black once in Start; the other callbacks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class BlackTextColor : MonoBehaviour
{
  public BlackTextColor()
  {
  }

  public virtual void Start()
  {
    this.guiText.material.color = Color.black;
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
