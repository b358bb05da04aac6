/*
 * Draws one skinned GUI button and scales the IMGUI matrix from a 1920x1080 reference layout to
 * the screen size times sizegui. The screen size is read only once, in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class sdada : MonoBehaviour
{
  public GUISkin skinGui;
  private float guiRatioX;
  private float guiRatioY;
  private float sWidth;
  private float sHeight;
  private Vector3 guiScale;
  public int sizegui;

  public sdada()
  {
  }

  public virtual void Awake()
  {
    this.sWidth = Screen.width;
    this.sHeight = Screen.height;
    // For example, a 960x540 screen with sizegui 1 gives a scale of 0.5 on both axes, while a
    // sizegui of 0 gives a scale of zero.
    this.guiRatioX = this.sWidth / 1920f * this.sizegui;
    this.guiRatioY = this.sHeight / 1080f * this.sizegui;
    this.guiScale = new Vector3(this.guiRatioX, this.guiRatioY, 1f);
  }

  public virtual void OnGUI()
  {
    GUI.skin = this.skinGui;
    GUI.matrix = Matrix4x4.TRS(new Vector3(this.guiScale.x, this.guiScale.y, 0.0f), Quaternion.identity, this.guiScale);
    GUI.Button(new Rect(1f, 4f, 50f, 51f), "hello");
  }

  public virtual void Main()
  {
  }
}
