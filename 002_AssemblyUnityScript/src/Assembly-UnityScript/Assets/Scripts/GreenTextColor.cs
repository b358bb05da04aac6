/*
 * Sets the attached GUIText material to green once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class GreenTextColor : MonoBehaviour
{
  public Color color;

  public GreenTextColor()
  {
  }

  public virtual void Start()
  {
    this.guiText.material.color = Color.green;
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
