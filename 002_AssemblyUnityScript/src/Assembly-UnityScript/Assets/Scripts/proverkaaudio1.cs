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
    yield return (object) new WaitForSeconds(4f);
    this.ready = true;
  }

  public virtual void Update()
  {
    bool flag = true;
    if (this.ready != flag)
      return;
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
