/*
 * Tracks one rider's progress around a course of twenty checkpoint objects and times the race, but
 * only in frames where the object named "cubik" is at exactly y == 1. OnTriggerEnter counts hits
 * on objects tagged "1w" in WaypointsReached. Each frame, Update reads that count to switch the
 * visible checkpoint and CurrentTarget to the next one. Update also stores the first-lap time at
 * step 10, keeps the shorter lap at step 20, and adds a one-time bonus taken from PositionPlayers.
 * Start must run first, because CurrentTarget and cube are unset until then.
 */
using UnityEngine;

[System.Serializable]
public class stalk1 : MonoBehaviour {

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
	/// <summary>
	/// A float, but it only ever changes by whole steps (+1 per trigger, then one bonus of 15, 10,
	/// 5 or 3), so the exact == tests in Update hold.
	/// </summary>
	public float WaypointsReached;
	public float DistanceToTarget ;
	public Transform CurrentTarget;
	public Transform cube;
	public float all;
	/// <summary>
	/// True until a position bonus is granted; it guards against granting a second one.
	/// </summary>
	public bool star;
	public float Times;
	public float bestlap;
	public bool FirstLapPending;
	public bool SecondLapPending;
	public GameObject PositionHolder;
	public void  Start()
	{
		star = true;
		alls = true;
		FirstLapPending = true;
		cube = gameObject.transform;
		WaypointsReached = 0;
		CurrentTarget  = Checkpoint1.transform;
	}
	/// <summary>
	/// Every "1w" collider counts once, because its object is deactivated right after it is
	/// counted.
	/// </summary>
	public void  OnTriggerEnter ( Collider other){
		if(other.tag == "1w")
		{
			WaypointsReached +=1f;
			other.active = false;
		}
	}
	public void Update (){
		if (GameObject.Find("cubik").transform.position.y == 1){
			// Progress score: checkpoints reached minus a thousandth of the distance left, e.g. 7
			// reached and 250 units away gives 6.75. It uses the distance from the previous frame,
			// since DistanceToTarget is refreshed on the next line.
			all = WaypointsReached-(DistanceToTarget)/1000;
			DistanceToTarget = Vector3.Distance(cube.position,CurrentTarget.position);
			// Formatted before Times advances below, so the text lags the clock by one frame.
			totaltime = string.Format ("{0:0}:{1:00}",minutes, seconds);
			// Splits bestlap into whole minutes and seconds, e.g. 75.3 gives 1 and 15, shown as
			// "1:15".
			bestmin = Mathf.FloorToInt(bestlap/60);
			bestsec = Mathf.FloorToInt(bestlap-(bestmin*60));
			besttime = string.Format ("{0:0}:{1:00}", bestmin, bestsec);
			if (GameObject.Find("cubik").transform.position.y == 1 && (alls == true)){
				Times += Time.deltaTime;
				minutes = Mathf.FloorToInt(Times/60);
				seconds = Mathf.FloorToInt(Times-(minutes*60));
			}
			// Each branch matches while the count equals its step and is reapplied every frame. It
			// hides the checkpoint just counted, shows the next one and points the distance
			// measure at it.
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
				if ((FirstLapPending == true))
				{
					// Runs only on the first frame at step 10. Subtracting this frame's deltaTime
					// removes the increment added above, so the first lap is the time at the end
					// of the previous frame.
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
			if (WaypointsReached == 20)
			{
				alls = false;
				Checkpoint20.active = false;
                // Compares all1 with entries 4, 3, 2 and 1 of position, in that order. The first
                // match adds 15, 10, 5 or 3 and clears star, so later checks add nothing. The
                // count then passes 20, and no branch matches again.
                if ((PositionHolder.GetComponent(typeof(PositionPlayers))as PositionPlayers).all1== (PositionHolder.GetComponent(typeof(PositionPlayers))as PositionPlayers).position[4] && star == true)
                {
					WaypointsReached += 15;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all1 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[3] && star == true)
                {
					WaypointsReached += 10;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all1 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[2] && star == true)
                {
					WaypointsReached += 5;
					star = false;
				}
                if ((PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).all1 == (PositionHolder.GetComponent(typeof(PositionPlayers)) as PositionPlayers).position[1] && star == true)
                {
					WaypointsReached += 3;
					star = false;
				}

				
				if ((SecondLapPending == true))
				{
					// With alls cleared, Times stops advancing, so Times - bestlap is the second
					// lap. It replaces bestlap only if it is shorter: e.g. 60 then 110 in total
					// gives 50.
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
