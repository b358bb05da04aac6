/*
 * Sets the attached GUIText material to green in Awake, so it applies before any Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class GreenTextColorOnAwake : MonoBehaviour
{
  public GreenTextColorOnAwake()
  {
  }

  public virtual void Awake()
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
