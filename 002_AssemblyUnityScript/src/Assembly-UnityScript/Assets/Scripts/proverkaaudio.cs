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
    ((Behaviour) this.audios).enabled = false;
  }

  public virtual void Update()
  {
    if ((double) GameObject.Find("cubik").transform.position.y == 1.0)
      ((Behaviour) this.audios).enabled = true;
    if ((double) GameObject.Find("cubik").transform.position.y == 1.0)
      return;
    ((Behaviour) this.audios).enabled = false;
  }

  public virtual void Main()
  {
  }
}
