/*
 * Increments tik.comlevel once when this component starts; nothing saves it here.
 */
using UnityEngine;
using System.Collections; using AdmobAdLib;

public class adm : MonoBehaviour {

	void Start () {
		tik.comlevel ++;
	}
}
