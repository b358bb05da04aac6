/*
 * When the mouse is released over this object, it asks tik.Instance to load the level named by
 * levnumb's digits.
 */
using UnityEngine;

public class Startlevel : MonoBehaviour {

	public int levnumb;

	void OnMouseUp () {
		tik.Instance.loadLevel (levnumb.ToString ());
	}
}
