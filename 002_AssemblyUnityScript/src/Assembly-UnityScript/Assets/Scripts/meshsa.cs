/*
 * In Awake, makes the MeshCollider use this object's MeshFilter mesh, so collision follows the
 * rendered geometry.
 */
using System;
using UnityEngine;

[Serializable]
public class meshsa : MonoBehaviour
{
  public meshsa()
  {
  }

  public virtual void Awake()
  {
    ((MeshCollider) this.gameObject.GetComponent(typeof (MeshCollider))).mesh = ((MeshFilter) this.gameObject.GetComponent(typeof (MeshFilter))).mesh;
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
