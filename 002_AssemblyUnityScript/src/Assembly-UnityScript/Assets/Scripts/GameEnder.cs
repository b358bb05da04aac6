/*
 * Two seconds after Start, ends the level by freezing time, removing the player controls,
 * disabling camera switching, and spawning the bullet at startPoint plus the levelSuccess object.
 */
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
    yield return new WaitForSeconds(2f);
    this.Destr();
  }

  public virtual void Destr()
  {
    // The two-second wait has already finished by this point, so stopping scaled time does not
    // shorten it.
    Time.timeScale = 0.0f;
    UnityEngine.Object.Destroy(GameObject.Find("Player Relative Controls"), 0.0f);
    ((Behaviour) GameObject.Find("mCams").GetComponent(typeof (ChangCamers))).enabled = false;
    UnityEngine.Object.Instantiate(this.bullet, this.startPoint.position, this.startPoint.rotation);
    UnityEngine.Object.Instantiate(this.levelSuccess);
  }

  public virtual void Main()
  {
  }
}
