/*
 * Calls DontDestroyOnLoad on its GameObject in Awake, so the object survives later scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class PersistentObject : MonoBehaviour
{
  public PersistentObject()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Awake()
  {
    UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
  }

  public virtual void Main()
  {
  }
}
