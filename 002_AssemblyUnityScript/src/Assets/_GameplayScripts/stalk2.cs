/*
 * Runs the same checkpoint counting, race timing, lap recording and position bonus as a rider
 * script, for colliders tagged "2w" and comparing all2. It adds a delayed respawn to the last
 * checkpoint reached. Awake first copies the position and rotation of all twenty checkpoints from
 * the pstalk component on pstalks, so both scripts use the same course. Touching an untagged
 * collider arms a 1.5 second countdown. Update runs that countdown down while the "cubik" gate is
 * open, then calls respawn. respawn moves the object found as "Ai0Bike2" and spawns reff there.
 */
using UnityEngine;

[System.Serializable]
public class stalk2 : MonoBehaviour {
	/// <summary>
	/// Prefab spawned by respawn at the bike's new position, with no rotation.
	/// </summary>
	public GameObject reff;
	/// <summary>
	/// Set true in Start; while false, a pending respawn is held and never fires.
	/// </summary>
	public bool userespawn;
	/// <summary>
	/// Seconds left before a pending respawn fires; every untagged contact resets it to 1.5.
	/// </summary>
	public float retime;
	public bool resp;
	/// <summary>
	/// Found by name in Start, and it need not be this object: respawn moves it, while cube (this
	/// object's transform) is what the distance is measured from.
	/// </summary>
	public Transform bike;
	/// <summary>
	/// Must carry a pstalk component whose twenty checkpoint references are set, since Awake reads
	/// each of them.
	/// </summary>
	public GameObject pstalks;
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
	public string name = "Rider";
	public bool alls;
	public float minutes ;
	public float seconds ;
	public float bestmin ;
	public float bestsec ;
	public string totaltime;
	public string besttime;
	public float WaypointsReached;
	public float DistanceToTarget ;
	public Transform CurrentTarget;
	public Transform cube;
	/// <summary>
	/// Progress score read through PositionPlayers.all2: checkpoints reached minus a thousandth of
	/// the distance to the current target.
	/// </summary>
	public float all;
	/// <summary>
	/// Cleared once a finishing bonus is granted, so at most one of the four bonus checks ever
	/// applies.
	/// </summary>
	public bool star;
	public float Times;
	public float bestlap;
	/// <summary>
	/// FirstLapPending lets the step-10 lap be recorded once; SecondLapPending then asks for the
	/// step-20 comparison.
	/// </summary>
	public bool FirstLapPending;
	public bool SecondLapPending;
	public GameObject PositionHolder;
	/// <summary>
	/// Runs before Start. It copies the positions first and the rotations second, for all twenty
	/// checkpoints, so each local checkpoint takes both values from the pstalk checkpoint with the
	/// same number. The component is fetched again for every assignment.
	/// </summary>
	public void  Awake ( )
	{
	 Checkpoint1.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint1.transform.position;
	 Checkpoint2.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint2.transform.position;
	 Checkpoint3.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint3.transform.position;
	 Checkpoint4.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint4.transform.position;
	 Checkpoint5.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint5.transform.position;
	 Checkpoint6.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint6.transform.position;
	 Checkpoint7.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint7.transform.position;
	 Checkpoint8.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint8.transform.position;
	 Checkpoint9.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint9.transform.position;
	Checkpoint10.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint10.transform.position;
	Checkpoint11.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint11.transform.position;
	Checkpoint12.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint12.transform.position;
	Checkpoint13.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint13.transform.position;
	Checkpoint14.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint14.transform.position;
	Checkpoint15.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint15.transform.position;
	Checkpoint16.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint16.transform.position;
	Checkpoint17.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint17.transform.position;
	Checkpoint18.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint18.transform.position;
	Checkpoint19.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint19.transform.position;
	Checkpoint20.transform.position =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint20.transform.position;
	
	Checkpoint1.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint1.transform.rotation;
	 Checkpoint2.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint2.transform.rotation;
	 Checkpoint3.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint3.transform.rotation;
	 Checkpoint4.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint4.transform.rotation;
	 Checkpoint5.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint5.transform.rotation;
	 Checkpoint6.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint6.transform.rotation;
	 Checkpoint7.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint7.transform.rotation;
	 Checkpoint8.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint8.transform.rotation;
	 Checkpoint9.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint9.transform.rotation;
	Checkpoint10.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint10.transform.rotation;
	Checkpoint11.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint11.transform.rotation;
	Checkpoint12.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint12.transform.rotation;
	Checkpoint13.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint13.transform.rotation;
	Checkpoint14.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint14.transform.rotation;
	Checkpoint15.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint15.transform.rotation;
	Checkpoint16.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint16.transform.rotation;
	Checkpoint17.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint17.transform.rotation;
	Checkpoint18.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint18.transform.rotation;
	Checkpoint19.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint19.transform.rotation;
	Checkpoint20.transform.rotation =(pstalks.gameObject.GetComponent(typeof(pstalk)) as pstalk).Checkpoint20.transform.rotation;
	}
	public void  Start()
	{
		userespawn = true;
		// bike is looked up by name here, so respawn works only if an object named "Ai0Bike2"
		// exists when this script starts.
		bike = GameObject.Find("Ai0Bike2").transform;
		star = true;
		alls = true;
		FirstLapPending = true;
		cube = gameObject.transform;
		WaypointsReached = 0;
		CurrentTarget  = Checkpoint1.transform;
	}
	/// <summary>
	/// The two tags are tested separately. A "2w" contact counts one checkpoint and deactivates
	/// that object so it can't count again. An untagged contact starts or restarts the respawn
	/// countdown.
	/// </summary>
	public void  OnTriggerEnter ( Collider other){
		if(other.tag == "2w")
		{
			WaypointsReached +=1f;
			other.active = false;
		}
		// Each new untagged contact resets the delay to 1.5 s, so repeated contacts keep pushing
		// the respawn back.
		if (other.tag == "Untagged")
		{
			retime = 1.5f;
			resp = true;
		}
	}
	/// <summary>
	/// Moves bike to the position and rotation of the checkpoint whose number equals the count,
	/// i.e. the last one passed: count 7 puts it at Checkpoint7. At count 0, or above 20 after a
	/// bonus, no branch matches and the bike stays where it is. reff is still spawned, always at
	/// the bike's final position.
	/// </summary>
	public void respawn()
	{
		if (WaypointsReached == 1)
		{
			bike.position =Checkpoint1.transform.position;
			bike.rotation = Checkpoint1.transform.rotation;
		}
		if (WaypointsReached == 2)
		{
			bike.position =Checkpoint2.transform.position;
			bike.rotation = Checkpoint2.transform.rotation;
		}
		if (WaypointsReached == 3)
		{
			bike.position =Checkpoint3.transform.position;
			bike.rotation = Checkpoint3.transform.rotation;
		}
		if (WaypointsReached == 4)
		{
			bike.position =Checkpoint4.transform.position;
			bike.rotation = Checkpoint4.transform.rotation;
		}
		if (WaypointsReached == 5)
		{
			bike.position =Checkpoint5.transform.position;
			bike.rotation = Checkpoint5.transform.rotation;
		}
		if (WaypointsReached == 6)
		{
			bike.position =Checkpoint6.transform.position;
			bike.rotation = Checkpoint6.transform.rotation;
		}
		if (WaypointsReached == 7)
		{
			bike.position =Checkpoint7.transform.position;
			bike.rotation = Checkpoint7.transform.rotation;
		}
		if (WaypointsReached == 8)
		{
			bike.position =Checkpoint8.transform.position;
			bike.rotation = Checkpoint8.transform.rotation;
		}
		if (WaypointsReached == 9)
		{
			bike.position =Checkpoint9.transform.position;
			bike.rotation = Checkpoint9.transform.rotation;
		}
		if (WaypointsReached == 10)
		{
			bike.position =Checkpoint10.transform.position;
			bike.rotation = Checkpoint10.transform.rotation;
		}
		if (WaypointsReached == 11)
		{
			bike.position =Checkpoint11.transform.position;
			bike.rotation = Checkpoint11.transform.rotation;
		}
		if (WaypointsReached == 12)
		{
			bike.position =Checkpoint12.transform.position;
			bike.rotation = Checkpoint12.transform.rotation;
		}
		if (WaypointsReached == 13)
		{
			bike.position =Checkpoint13.transform.position;
			bike.rotation = Checkpoint13.transform.rotation;
		}
		if (WaypointsReached == 14)
		{
			bike.position =Checkpoint14.transform.position;
			bike.rotation = Checkpoint14.transform.rotation;
		}
		if (WaypointsReached == 15)
		{
			bike.position =Checkpoint15.transform.position;
			bike.rotation = Checkpoint15.transform.rotation;
		}
		if (WaypointsReached == 16)
		{
			bike.position =Checkpoint16.transform.position;
			bike.rotation = Checkpoint16.transform.rotation;
		}
		if (WaypointsReached == 17)
		{
			bike.position =Checkpoint17.transform.position;
			bike.rotation = Checkpoint17.transform.rotation;
		}
		if (WaypointsReached == 18)
		{
			bike.position =Checkpoint18.transform.position;
			bike.rotation = Checkpoint18.transform.rotation;
		}
		if (WaypointsReached == 19)
		{
			bike.position =Checkpoint19.transform.position;
			bike.rotation = Checkpoint19.transform.rotation;
		}
		if (WaypointsReached == 20)
		{
			bike.position =Checkpoint20.transform.position;
			bike.rotation = Checkpoint20.transform.rotation;
		}
		// Runs after the branches, so reff appears at the bike's new position, with identity
		// rotation.
		Instantiate(reff, bike.position, Quaternion.identity);
	}
	public void Update (){
		if (GameObject.Find("cubik").transform.position.y == 1){
			
			// The countdown runs only in frames where the "cubik" gate is open, so time spent
			// outside the gate does not count toward the 1.5 s.
			if (userespawn == true && resp == true)
			{
				retime -= Time.deltaTime;
				// Fires on the first frame where retime falls below zero, not at exactly zero. At
				// 60 fps that is about 90 frames after the last untagged contact. resp is then
				// cleared, so each contact gives one respawn.
				if (!(retime >= 0))
				{
					respawn();
					resp = false;
				}
			}
			 
			// Uses the distance stored on the previous frame; the next line refreshes it against
			// CurrentTarget.
			all = WaypointsReached-(DistanceToTarget)/1000;
			DistanceToTarget = Vector3.Distance(cube.position,CurrentTarget.position);
			// totaltime shows the values from the previous frame, because Times and its split are
			// updated further down.
			totaltime = string.Format ("{0:0}:{1:00}",minutes, seconds);
			bestmin = Mathf.FloorToInt(bestlap/60);
			bestsec = Mathf.FloorToInt(bestlap-(bestmin*60));
			besttime = string.Format ("{0:0}:{1:00}", bestmin, bestsec);
			// Times advances only while alls is true, which stays so until step 20. Example: Times
			// 125.7 gives minutes 2 and seconds 5, shown as "2:05".
			if (GameObject.Find("cubik").transform.position.y == 1 && (alls == true)){
				Times += Time.deltaTime;
				minutes = Mathf.FloorToInt(Times/60);
				seconds = Mathf.FloorToInt(Times-(minutes*60));
			}
			// These step branches are re-run every frame while the count is unchanged. Each hides
			// the checkpoint it counted and makes the next one the active target; a respawn in
			// between does not change the count.
			if (WaypointsReached == 1)
			{
				Checkpoint1.active = false;
				Checkpoint2.active = true;
				CurrentTarget = Checkpoint2.transform;
			}
			if (WaypointsReached == 2)
			{
				Checkpoint2.active = false;
				Checkpoint3.active = true;
				CurrentTarget = Checkpoint3.transform;
			}
			if (WaypointsReached == 3)
			{
				Checkpoint3.active = false;
				Checkpoint4.active = true;
				CurrentTarget = Checkpoint4.transform;
			}
			if (WaypointsReached == 4)
			{
				Checkpoint4.active = false;
				Checkpoint5.active = true;
				CurrentTarget = Checkpoint5.transform;
			}
			if (WaypointsReached == 5)
			{
				Checkpoint5.active = false;
				Checkpoint6.active = true;
				CurrentTarget = Checkpoint6.transform;
            }
			if (WaypointsReached == 6)
			{
				Checkpoint6.active = false;
				Checkpoint7.active = true;
				CurrentTarget = Checkpoint7.transform;
			}
			if (WaypointsReached == 7)
			{
				Checkpoint7.active = false;
				Checkpoint8.active = true;
				CurrentTarget = Checkpoint8.transform;
			}
			if (WaypointsReached == 8)
			{
				Checkpoint8.active = false;
				Checkpoint9.active = true;
				CurrentTarget = Checkpoint9.transform;
			}
			if (WaypointsReached == 9)
			{
				Checkpoint9.active = false;
				Checkpoint10.active = true;
				CurrentTarget = Checkpoint10.transform;
			}
			if (WaypointsReached == 10)
			{
				Checkpoint10.active = false;
				Checkpoint11.active = true;
				CurrentTarget = Checkpoint11.transform;
				// Only on the first frame at step 10. Taking off this frame's deltaTime gives the
				// time before this frame, and that is kept as the first lap.
				if ((FirstLapPending == true))
				{
					bestlap = Times - Time.deltaTime;
					FirstLapPending = false;
					SecondLapPending = true;
				}
			}
			if (WaypointsReached == 11)
			{
				Checkpoint11.active = false;
				Checkpoint12.active = true;
				CurrentTarget = Checkpoint12.transform;
            }
            if (WaypointsReached == 12)
			{
				Checkpoint12.active = false;
				Checkpoint13.active = true;
				CurrentTarget = Checkpoint13.transform;
			}	
			if (WaypointsReached == 13)
			{
				Checkpoint13.active = false;
				Checkpoint14.active = true;
				CurrentTarget = Checkpoint14.transform;
			}
			if (WaypointsReached == 14)
			{
				Checkpoint14.active = false;
				Checkpoint15.active = true;
				CurrentTarget = Checkpoint15.transform;
			}
			if (WaypointsReached == 15)
			{
				Checkpoint15.active = false;
				Checkpoint16.active = true;
				CurrentTarget = Checkpoint16.transform;
			}
			if (WaypointsReached == 16)
			{
				Checkpoint16.active = false;
				Checkpoint17.active = true;
				CurrentTarget = Checkpoint17.transform;	
			}
			if (WaypointsReached == 17)
			{
				Checkpoint17.active = false;
				Checkpoint18.active = true;
				CurrentTarget = Checkpoint18.transform;
			}
			if (WaypointsReached == 18)
			{
				Checkpoint18.active = false;
				Checkpoint19.active = true;
				CurrentTarget = Checkpoint19.transform;
			}
			if (WaypointsReached == 19)
			{
				Checkpoint19.active = false;
				Checkpoint20.active = true;
				CurrentTarget = Checkpoint20.transform;
			}
			// Reached once the twentieth checkpoint is counted. The timer stops here, and the last
			// checkpoint is hidden.
			if (WaypointsReached == 20)
			{
				alls = false;
				Checkpoint20.active = false;
                // Checks all2 against position entries 4, 3, 2 and 1 in turn, adding 15, 10, 5 or
                // 3 for the first match. After a bonus the count is above 20, so neither this
                // block nor any checkpoint branch runs again.
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all2 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[4] && star == true)
                {
					WaypointsReached += 15;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all2 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[3] && star == true)
                {
					WaypointsReached += 10;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all2 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[2] && star == true)
                {
					WaypointsReached += 5;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all2 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[1] && star == true)
                {
					WaypointsReached += 3;
					star = false;
				}

				
				// The second lap is the total time minus the stored first lap. It is kept only if
				// shorter: e.g. first 60 and total 130 gives 70, so 60 stays. In that case the
				// flag stays set, and the test repeats while the count is still 20.
				if ((SecondLapPending == true))
				{
					if (!(Times - bestlap >= bestlap))
					{
						bestlap = Times - bestlap;
						SecondLapPending = false;
					}
				}
			}
		}
	}
}
