/*
 * Component whose Start and Update methods both have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class visible : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
