/*
 * Puts this object back at the player's last passed checkpoint after a delay. almostspawn starts a
 * 1.5-second countdown, and Update runs it down each frame. When the countdown drops below zero,
 * spawn copies that checkpoint's position and rotation from the pstalk component on pstalks.
 */
using UnityEngine;

public class respawn : MonoBehaviour {

	public GameObject pstalks;
	public float retime;
	public bool resp;

	public void almostspawn () {
		retime = 1.5f;
		resp = true;
	}

	void Update () {
		if (resp) {
			retime -= Time.deltaTime;
			if (!(retime >= 0)) {
				spawn ();
				resp = false;
			}
		}
	}

	void spawn () {
		pstalk player = pstalks.GetComponent<pstalk> ();
		GameObject[] checkpoints = {
			player.Checkpoint1, player.Checkpoint2, player.Checkpoint3, player.Checkpoint4, player.Checkpoint5,
			player.Checkpoint6, player.Checkpoint7, player.Checkpoint8, player.Checkpoint9, player.Checkpoint10,
			player.Checkpoint11, player.Checkpoint12, player.Checkpoint13, player.Checkpoint14, player.Checkpoint15,
			player.Checkpoint16, player.Checkpoint17, player.Checkpoint18, player.Checkpoint19, player.Checkpoint20
		};
		int passed = (int)player.CheckpointsPassed;
		// A CheckpointsPassed of 3 picks Checkpoint3 at index 2, while 0 or anything above 20
		// leaves the transform where it is.
		if (passed >= 1 && passed <= 20) {
			transform.position = checkpoints[passed - 1].transform.position;
			transform.rotation = checkpoints[passed - 1].transform.rotation;
		}
	}
}
