/*
 * Leaves the audio source untouched for four seconds after Start. After that, each frame it
 * enables the source while the object named cubik sits at a height of exactly 1 and disables it
 * otherwise.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class proverkaaudio1 : MonoBehaviour
{
  public AudioSource audios;
  public bool ready;

  public proverkaaudio1()
  {
  }

  public virtual IEnumerator Start()
  {
    this.ready = false;
    yield return new WaitForSeconds(4f);
    this.ready = true;
  }

  public virtual void Update()
  {
    // ready turns true only once the coroutine's four-second wait ends.
    if (!this.ready)
      return;
    if (GameObject.Find("cubik").transform.position.y == 1f)
      this.audios.enabled = true;
    if (GameObject.Find("cubik").transform.position.y == 1f)
      return;
    this.audios.enabled = false;
  }

  public virtual void Main()
  {
  }
}
