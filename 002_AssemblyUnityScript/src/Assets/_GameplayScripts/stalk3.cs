/*
 * Tracks one racer's progress over a chain of 20 checkpoints. Triggers tagged "3w" raise
 * CheckpointsPassed. Update uses that count to enable the next checkpoint, run the race clock,
 * take a lap time at the tenth checkpoint and compute a progress score. Update runs only while an
 * object named "cubik" is at y exactly 1. Awake first copies every checkpoint's placement from the
 * pstalk component on pstalks. Entering an untagged collider arms a short delay, after which
 * respawn moves the object named Ai0Bike3 to the checkpoint matching the count. At the twentieth
 * checkpoint, a one-time bonus is added according to how all3 on PositionPlayers compares with its
 * position entries.
 */
using UnityEngine;

[System.Serializable]
public class stalk3 : MonoBehaviour
{
	/// <summary>
	/// Cloned with Object.Instantiate at the bike's position at the end of every respawn call.
	/// </summary>
	public GameObject reff;
	/// <summary>
	/// Gate for respawning. Start forces it to true, overriding any value set in the inspector.
	/// </summary>
	public bool userespawn;
	/// <summary>
	/// Seconds left before a pending respawn. It is set to 1.5 on entering an untagged collider and
	/// counted down in Update.
	/// </summary>
	public float retime;
	/// <summary>
	/// True while a respawn is pending. It is cleared right after respawn runs.
	/// </summary>
	public bool resp;
	/// <summary>
	/// Moved by respawn. Start replaces any inspector value with the object named Ai0Bike3.
	/// </summary>
	public Transform bike;
	/// <summary>
	/// Holds the pstalk component whose CheckpointN objects supply the placements copied in Awake.
	/// </summary>
	public GameObject pstalks;
	/// <summary>
	/// Checkpoints in course order. A count of N refers to CheckpointN in both respawn and Update.
	/// </summary>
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
	/// This field hides the inherited Object.name. Code typed as stalk3 reads this string, not the
	/// GameObject's name.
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
	/// Number of "3w" triggers entered, plus any finishing bonus. It changes only by whole steps,
	/// so the == tests against integers stay exact.
	/// </summary>
	public float CheckpointsPassed;
	/// <summary>
	/// Distance from this object to NextCheckpoint. Update refreshes it after computing all, so all
	/// uses last frame's distance.
	/// </summary>
	public float DistanceToCheckpoint;
	public Transform NextCheckpoint;
	public Transform cube;
	/// <summary>
	/// Progress score, computed as the count minus distance/1000. Among racers with the same count,
	/// the one nearer its next checkpoint scores higher.
	/// </summary>
	public float all;
	/// <summary>
	/// True until a finishing bonus has been added. It prevents a second bonus.
	/// </summary>
	public bool star;
	/// <summary>
	/// Race time in seconds. It grows only while alls is true.
	/// </summary>
	public float Times;
	/// <summary>
	/// First set to the race time at the tenth checkpoint. It is replaced only by a shorter second
	/// lap.
	/// </summary>
	public float bestlap;
	public bool IsFirstLap;
	public bool IsSecondLap;
	public GameObject PositionTracker;
	
	/// <summary>
	/// Each line fetches the pstalk component again. If pstalks lacks one, the cast gives null and
	/// the member access throws.
	/// </summary>
	public virtual void Awake()
	{
		Checkpoint1.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint1.transform.position;
		Checkpoint2.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint2.transform.position;
		Checkpoint3.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint3.transform.position;
		Checkpoint4.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint4.transform.position;
		Checkpoint5.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint5.transform.position;
		Checkpoint6.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint6.transform.position;
		Checkpoint7.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint7.transform.position;
		Checkpoint8.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint8.transform.position;
		Checkpoint9.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint9.transform.position;
		Checkpoint10.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint10.transform.position;
		Checkpoint11.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint11.transform.position;
		Checkpoint12.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint12.transform.position;
		Checkpoint13.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint13.transform.position;
		Checkpoint14.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint14.transform.position;
		Checkpoint15.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint15.transform.position;
		Checkpoint16.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint16.transform.position;
		Checkpoint17.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint17.transform.position;
		Checkpoint18.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint18.transform.position;
		Checkpoint19.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint19.transform.position;
		Checkpoint20.transform.position = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint20.transform.position;
		Checkpoint1.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint1.transform.rotation;
		Checkpoint2.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint2.transform.rotation;
		Checkpoint3.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint3.transform.rotation;
		Checkpoint4.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint4.transform.rotation;
		Checkpoint5.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint5.transform.rotation;
		Checkpoint6.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint6.transform.rotation;
		Checkpoint7.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint7.transform.rotation;
		Checkpoint8.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint8.transform.rotation;
		Checkpoint9.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint9.transform.rotation;
		Checkpoint10.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint10.transform.rotation;
		Checkpoint11.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint11.transform.rotation;
		Checkpoint12.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint12.transform.rotation;
		Checkpoint13.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint13.transform.rotation;
		Checkpoint14.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint14.transform.rotation;
		Checkpoint15.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint15.transform.rotation;
		Checkpoint16.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint16.transform.rotation;
		Checkpoint17.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint17.transform.rotation;
		Checkpoint18.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint18.transform.rotation;
		Checkpoint19.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint19.transform.rotation;
		Checkpoint20.transform.rotation = (pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint20.transform.rotation;
	}
	
	public virtual void Start()
	{
		userespawn = true;
		// GameObject.Find returns null when no active object has this name. The .transform access
		// then throws, so that bike must exist when Start runs.
		bike = GameObject.Find("Ai0Bike3").transform;
		star = true;
		alls = true;
		IsFirstLap = true;
		// Progress and distance are measured from this object, not from bike.
		cube = gameObject.transform;
		CheckpointsPassed = 0;
		NextCheckpoint = Checkpoint1.transform;
	}
	
	/// <summary>
	/// Deactivating the entered "3w" object means the same trigger cannot be counted twice.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "3w")
		{
			CheckpointsPassed += 1;
			other.active = false;
		}
		// Any collider with the default tag arms a respawn. Entering another one while a respawn
		// is pending resets the delay to 1.5 s.
		if (other.tag == "Untagged")
		{
			retime = 1.5f;
			resp = true;
		}
	}
	
	/// <summary>
	/// Moves bike to CheckpointN's position and rotation, where N is CheckpointsPassed, for N from
	/// 1 to 20. For example, with 7 passed the bike takes Checkpoint7's placement. At 0, or above
	/// 20 after a finishing bonus, no block matches and bike stays where it is. reff is still
	/// cloned at bike's position in that case.
	/// </summary>
	public virtual void respawn()
	{
		if (CheckpointsPassed == 1)
		{
			bike.position = Checkpoint1.transform.position;
			bike.rotation = Checkpoint1.transform.rotation;
		}
		if (CheckpointsPassed == 2)
		{
			bike.position = Checkpoint2.transform.position;
			bike.rotation = Checkpoint2.transform.rotation;
		}
		if (CheckpointsPassed == 3)
		{
			bike.position = Checkpoint3.transform.position;
			bike.rotation = Checkpoint3.transform.rotation;
		}
		if (CheckpointsPassed == 4)
		{
			bike.position = Checkpoint4.transform.position;
			bike.rotation = Checkpoint4.transform.rotation;
		}
		if (CheckpointsPassed == 5)
		{
			bike.position = Checkpoint5.transform.position;
			bike.rotation = Checkpoint5.transform.rotation;
		}
		if (CheckpointsPassed == 6)
		{
			bike.position = Checkpoint6.transform.position;
			bike.rotation = Checkpoint6.transform.rotation;
		}
		if (CheckpointsPassed == 7)
		{
			bike.position = Checkpoint7.transform.position;
			bike.rotation = Checkpoint7.transform.rotation;
		}
		if (CheckpointsPassed == 8)
		{
			bike.position = Checkpoint8.transform.position;
			bike.rotation = Checkpoint8.transform.rotation;
		}
		if (CheckpointsPassed == 9)
		{
			bike.position = Checkpoint9.transform.position;
			bike.rotation = Checkpoint9.transform.rotation;
		}
		if (CheckpointsPassed == 10)
		{
			bike.position = Checkpoint10.transform.position;
			bike.rotation = Checkpoint10.transform.rotation;
		}
		if (CheckpointsPassed == 11)
		{
			bike.position = Checkpoint11.transform.position;
			bike.rotation = Checkpoint11.transform.rotation;
		}
		if (CheckpointsPassed == 12)
		{
			bike.position = Checkpoint12.transform.position;
			bike.rotation = Checkpoint12.transform.rotation;
		}
		if (CheckpointsPassed == 13)
		{
			bike.position = Checkpoint13.transform.position;
			bike.rotation = Checkpoint13.transform.rotation;
		}
		if (CheckpointsPassed == 14)
		{
			bike.position = Checkpoint14.transform.position;
			bike.rotation = Checkpoint14.transform.rotation;
		}
		if (CheckpointsPassed == 15)
		{
			bike.position = Checkpoint15.transform.position;
			bike.rotation = Checkpoint15.transform.rotation;
		}
		if (CheckpointsPassed == 16)
		{
			bike.position = Checkpoint16.transform.position;
			bike.rotation = Checkpoint16.transform.rotation;
		}
		if (CheckpointsPassed == 17)
		{
			bike.position = Checkpoint17.transform.position;
			bike.rotation = Checkpoint17.transform.rotation;
		}
		if (CheckpointsPassed == 18)
		{
			bike.position = Checkpoint18.transform.position;
			bike.rotation = Checkpoint18.transform.rotation;
		}
		if (CheckpointsPassed == 19)
		{
			bike.position = Checkpoint19.transform.position;
			bike.rotation = Checkpoint19.transform.rotation;
		}
		if (CheckpointsPassed == 20)
		{
			bike.position = Checkpoint20.transform.position;
			bike.rotation = Checkpoint20.transform.rotation;
		}
		Object.Instantiate(reff, bike.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Everything below runs only while the object named "cubik" is at y exactly 1, a float
	/// equality test. That object is looked up by name every frame.
	/// </summary>
	public virtual void Update()
	{
		if (GameObject.Find("cubik").transform.position.y == 1)
		{
			if (userespawn && resp)
			{
				// Example: at 60 frames per second the 1.5 s delay lasts about 90 frames. Respawn
				// fires on the first frame where retime is negative.
				retime -= Time.deltaTime;
				if (!(retime >= 0))
				{
					respawn();
					resp = false;
				}
			}
			// Example: 5 passed and 250 units away gives 5 - 0.25 = 4.75. A distance of 1000 or
			// more pulls the score to or below the previous count.
			all = CheckpointsPassed - DistanceToCheckpoint/1000;
			DistanceToCheckpoint = Vector3.Distance(cube.position, NextCheckpoint.position);
			// Uses last frame's minutes and seconds. For example, 2 and 5 give "2:05".
			totaltime = string.Format("{0:0}:{1:00}", minutes, seconds);
			// Example: a bestlap of 125.7 gives bestmin 2 and bestsec floor(5.7) = 5, so besttime
			// is "2:05".
			bestmin = Mathf.FloorToInt(bestlap/60);
			bestsec = Mathf.FloorToInt(bestlap - bestmin * 60);
			besttime = string.Format("{0:0}:{1:00}", bestmin, bestsec);
			// The cubik test repeats the outer one, so only alls decides here. alls turns false at
			// 20 checkpoints, which freezes Times.
			if (GameObject.Find("cubik").transform.position.y == 1 && alls)
			{
				Times += Time.deltaTime;
				minutes = Mathf.FloorToInt(Times/60);
				seconds = Mathf.FloorToInt(Times - minutes * 60);
			}
			// Each block for count N deactivates CheckpointN, activates the next checkpoint and
			// aims NextCheckpoint at it. Only one block can match a given count, and that block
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
				// Runs once, the first time the count is 10. Times already includes this frame's
				// deltaTime, so subtracting it gives the time at the end of the previous frame.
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
				// Stops the race clock.
				alls = false;
				Checkpoint20.active = false;
				// The first match among position[4], [3], [2] and [1], tested in that order, adds
				// 15, 10, 5 or 3 and clears star, so at most one bonus is given. The new count
				// (35, 30, 25 or 23) no longer equals 20, so this block stops running on later
				// frames. If nothing matches, star stays true and the tests repeat every frame.
				// Entries up to index 4 must exist.
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all3 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[4] && star)
				{
					CheckpointsPassed += 15;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all3 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[3] && star)
				{
					CheckpointsPassed += 10;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all3 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[2] && star)
				{
					CheckpointsPassed += 5;
					star = false;
				}
				if ((PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all3 == (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[1] && star)
				{
					CheckpointsPassed += 3;
					star = false;
				}
				// Still runs in the frame a bonus is added, because the block was entered before
				// the count changed. After a bonus, this is its only chance. Times - bestlap is
				// the second lap's time. For example, Times 130 and bestlap 70 give 60, which is
				// under 70, so bestlap becomes 60. A second lap of 80 would keep 70.
				if (IsSecondLap && !(Times - bestlap >= bestlap))
				{
					bestlap = Times - bestlap;
					IsSecondLap = false;
				}
			}
		}
	}
}
