/*
 * Runs the same checkpoint chain, race clock, lap timing and finishing bonus as stalk3. It counts
 * triggers tagged "4w" and compares all4 on PositionPlayers for the bonus. It has no respawn and
 * copies no checkpoint placements. Start resets the counters and aims NextCheckpoint at
 * Checkpoint1. OnTriggerEnter counts every "4w" trigger once. Update advances everything, but only
 * while the object named "cubik" is at y exactly 1.
 */
using UnityEngine;

[System.Serializable]
public class stalk4 : MonoBehaviour
{
	public GameObject Checkpoint1;
	public GameObject Checkpoint2;
	public GameObject Checkpoint3;
	public GameObject Checkpoint4;
	public GameObject Checkpoint5;
	public GameObject Checkpoint6;
	public GameObject Checkpoint7;
	public GameObject Checkpoint8;
	public GameObject Checkpoint9;
	public GameObject Checkpoint10;
	public GameObject Checkpoint11;
	public GameObject Checkpoint12;
	public GameObject Checkpoint13;
	public GameObject Checkpoint14;
	public GameObject Checkpoint15;
	public GameObject Checkpoint16;
	public GameObject Checkpoint17;
	public GameObject Checkpoint18;
	public GameObject Checkpoint19;
	public GameObject Checkpoint20;
	/// <summary>
	/// This field hides the inherited Object.name for code typed as stalk4.
	/// </summary>
	public string name = "Racer";
	public bool alls;
	public float minutes;
	public float seconds;
	public float bestmin;
	public float bestsec;
	public string totaltime;
	public string besttime;
	/// <summary>
	/// Changes only by whole steps, so the == tests against integers are exact.
	/// </summary>
	public float CheckpointsPassed;
	public float DistanceToCheckpoint;
	public Transform NextCheckpoint;
	public Transform cube;
	/// <summary>
	/// Progress score, computed as count minus distance/1000. For example, 12 passed and 400 units
	/// away gives 11.6.
	/// </summary>
	public float all;
	public bool star;
	public float Times;
	public float bestlap;
	public bool IsFirstLap;
	public bool IsSecondLap;
	public GameObject PositionTracker;
	
	public virtual void Start()
	{
		star = true;
		alls = true;
		IsFirstLap = true;
		cube = gameObject.transform;
		CheckpointsPassed = 0;
		NextCheckpoint = Checkpoint1.transform;
	}
	
	/// <summary>
	/// Deactivating the entered object means a "4w" trigger is counted only once.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "4w")
		{
			CheckpointsPassed += 1;
			other.active = false;
		}
	}
	
	public virtual void Update()
	{
		if (GameObject.Find("cubik").transform.position.y == 1)
		{
			// Uses last frame's distance, because the refresh happens on the next line.
			all = CheckpointsPassed - DistanceToCheckpoint/1000;
			DistanceToCheckpoint = Vector3.Distance(cube.position, NextCheckpoint.position);
			totaltime = string.Format("{0:0}:{1:00}", minutes, seconds);
			// Example: a bestlap of 61.2 gives bestmin 1 and bestsec 1, so besttime is "1:01".
			bestmin = Mathf.FloorToInt(bestlap/60);
			bestsec = Mathf.FloorToInt(bestlap - bestmin * 60);
			besttime = string.Format("{0:0}:{1:00}", bestmin, bestsec);
			// Only alls decides here, since the cubik test repeats the outer one. Times freezes
			// once the count reaches 20.
			if (GameObject.Find("cubik").transform.position.y == 1 && alls)
			{
				Times += Time.deltaTime;
				minutes = Mathf.FloorToInt(Times/60);
				seconds = Mathf.FloorToInt(Times - minutes * 60);
			}
			// Each block for count N hands over from CheckpointN to the next checkpoint. The block
			// repeats every frame until the count changes.
			if (CheckpointsPassed == 1)
			{
				Checkpoint1.active = false;
				Checkpoint2.active = true;
				NextCheckpoint = Checkpoint2.transform;
			}
			if (CheckpointsPassed == 2)
			{
				Checkpoint2.active = false;
				Checkpoint3.active = true;
				NextCheckpoint = Checkpoint3.transform;
			}
			if (CheckpointsPassed == 3)
			{
				Checkpoint3.active = false;
				Checkpoint4.active = true;
				NextCheckpoint = Checkpoint4.transform;
			}
			if (CheckpointsPassed == 4)
			{
				Checkpoint4.active = false;
				Checkpoint5.active = true;
				NextCheckpoint = Checkpoint5.transform;
			}
			if (CheckpointsPassed == 5)
			{
				Checkpoint5.active = false;
				Checkpoint6.active = true;
				NextCheckpoint = Checkpoint6.transform;
			}
			if (CheckpointsPassed == 6)
			{
				Checkpoint6.active = false;
				Checkpoint7.active = true;
				NextCheckpoint = Checkpoint7.transform;
			}
			if (CheckpointsPassed == 7)
			{
				Checkpoint7.active = false;
				Checkpoint8.active = true;
				NextCheckpoint = Checkpoint8.transform;
			}
			if (CheckpointsPassed == 8)
			{
				Checkpoint8.active = false;
				Checkpoint9.active = true;
				NextCheckpoint = Checkpoint9.transform;
			}
			if (CheckpointsPassed == 9)
			{
				Checkpoint9.active = false;
				Checkpoint10.active = true;
				NextCheckpoint = Checkpoint10.transform;
			}
			if (CheckpointsPassed == 10)
			{
				Checkpoint10.active = false;
				Checkpoint11.active = true;
				NextCheckpoint = Checkpoint11.transform;
				// Taken once. Subtracting deltaTime removes the current frame already added to
				// Times.
				if (IsFirstLap)
				{
					bestlap = Times - Time.deltaTime;
					IsFirstLap = false;
					IsSecondLap = true;
				}
			}
			if (CheckpointsPassed == 11)
			{
				Checkpoint11.active = false;
				Checkpoint12.active = true;
				NextCheckpoint = Checkpoint12.transform;
			}
			if (CheckpointsPassed == 12)
			{
				Checkpoint12.active = false;
				Checkpoint13.active = true;
				NextCheckpoint = Checkpoint13.transform;
			}
			if (CheckpointsPassed == 13)
			{
				Checkpoint13.active = false;
				Checkpoint14.active = true;
				NextCheckpoint = Checkpoint14.transform;
			}
			if (CheckpointsPassed == 14)
			{
				Checkpoint14.active = false;
				Checkpoint15.active = true;
				NextCheckpoint = Checkpoint15.transform;
			}
			if (CheckpointsPassed == 15)
			{
				Checkpoint15.active = false;
				Checkpoint16.active = true;
				NextCheckpoint = Checkpoint16.transform;
			}
			if (CheckpointsPassed == 16)
			{
				Checkpoint16.active = false;
				Checkpoint17.active = true;
				NextCheckpoint = Checkpoint17.transform;
			}
			if (CheckpointsPassed == 17)
			{
				Checkpoint17.active = false;
				Checkpoint18.active = true;
				NextCheckpoint = Checkpoint18.transform;
			}
			if (CheckpointsPassed == 18)
			{
				Checkpoint18.active = false;
				Checkpoint19.active = true;
				NextCheckpoint = Checkpoint19.transform;
			}
			if (CheckpointsPassed == 19)
			{
				Checkpoint19.active = false;
				Checkpoint20.active = true;
				NextCheckpoint = Checkpoint20.transform;
			}
			if (CheckpointsPassed == 20)
			{
				alls = false;
				Checkpoint20.active = false;
				// The first match, checking index 4 down to 1, adds 15, 10, 5 or 3 and clears
				// star. The larger count then keeps this block from running again. If nothing
				// matches, the tests repeat every frame.
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all4 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[4] && star)
				{
					CheckpointsPassed += 15;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all4 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[3] && star)
				{
					CheckpointsPassed += 10;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all4 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[2] && star)
				{
					CheckpointsPassed += 5;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all4 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[1] && star)
				{
					CheckpointsPassed += 3;
					star = false;
				}
				// Times - bestlap is the second lap's time. It replaces bestlap only if it is
				// shorter, for example 60 against 70.
				if (IsSecondLap && !(Times - bestlap >= bestlap))
				{
					bestlap = Times - bestlap;
					IsSecondLap = false;
				}
			}
		}
	}
}
