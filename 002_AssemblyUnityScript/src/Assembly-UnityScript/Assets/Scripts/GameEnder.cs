using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameEnder : MonoBehaviour
{
  public Rigidbody bullet;
  public Transform startPoint;
  public Transform levelSuccess;

  public GameEnder()
  {
  }

  public virtual IEnumerator Start()
  {
    yield return (object) new WaitForSeconds(2f);
    this.Destr();
  }

  public virtual void Destr()
  {
    Time.timeScale = 0.0f;
    UnityEngine.Object.Destroy((UnityEngine.Object) GameObject.Find("Player Relative Controls"), 0.0f);
    ((Behaviour) GameObject.Find("mCams").GetComponent(typeof (ChangCamers))).enabled = false;
    Rigidbody rigidbody = UnityEngine.Object.Instantiate((UnityEngine.Object) this.bullet, this.startPoint.position, this.startPoint.rotation) as Rigidbody;
    UnityEngine.Object.Instantiate((UnityEngine.Object) this.levelSuccess);
  }

  public virtual void Main()
  {
  }
}
