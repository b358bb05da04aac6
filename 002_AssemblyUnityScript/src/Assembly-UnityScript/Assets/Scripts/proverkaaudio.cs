/*
 * Starts with the audio source disabled in Awake, then each frame enables it only while the object
 * named cubik sits at a height of exactly 1.
 */
using System;
using UnityEngine;

[Serializable]
public class proverkaaudio : MonoBehaviour
{
  public AudioSource audios;

  public proverkaaudio()
  {
  }

  public virtual void Awake()
  {
    this.audios.enabled = false;
  }

  public virtual void Update()
  {
    if (GameObject.Find("cubik").transform.position.y == 1f)
      this.audios.enabled = true;
    // Any other height falls through and disables the source again.
    if (GameObject.Find("cubik").transform.position.y == 1f)
      return;
    this.audios.enabled = false;
  }

  public virtual void Main()
  {
  }
}
