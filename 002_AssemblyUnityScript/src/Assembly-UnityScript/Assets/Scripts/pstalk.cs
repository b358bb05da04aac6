/*
 * Tracks one racer's progress around a course of twenty checkpoints. Entering a collider tagged pw
 * raises CheckpointsPassed, and Update uses that count to retire the reached checkpoint, activate
 * the next one and aim CurrentCheckpoint at it. The same Update runs a race clock while cubik sits
 * at height 1, formats minute:second strings for the total time and the best lap, and computes a
 * progress score from checkpoints and distance. Reaching twenty ends the race: cubik drops to
 * height 0, the finishing place from PositionPlayers is shown with an ordinal suffix, and a
 * one-time bonus is added to the count.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pstalk : MonoBehaviour
{
  public GameObject interfac;
  /// <summary>
  /// Checkpoint1 to Checkpoint20 are activated one at a time, in order, by Update.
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
  public GameObject musend;
  /// <summary>
  /// Kept as a float and compared with exact whole values. Each pw trigger adds 1, and the
  /// finishing bonus adds 3, 5, 10 or 15.
  /// </summary>
  public float CheckpointsPassed;
  public float DistanceToCheckpoint;
  /// <summary>
  /// The checkpoint that distance is measured to. It starts at Checkpoint1 and follows the count.
  /// </summary>
  public Transform CurrentCheckpoint;
  public Transform cube;
  /// <summary>
  /// Progress score: checkpoints passed minus the distance to the current checkpoint in
  /// thousandths. For example, 3 passed and 250 units away gives 2.75.
  /// </summary>
  public float all;
  public GameObject OwnPlayer;
  public GUIText LapText;
  /// <summary>
  /// Race clock in seconds. It advances only while cubik's y is exactly 1.
  /// </summary>
  public float Times;
  public GUIText guiTime;
  public GameObject endpos;
  public GameObject gameapos;
  public GameObject black;
  public GUIText posis;
  public GameObject UiObject;
  public GameObject gameend;
  public float minutes;
  public float seconds;
  public float bestmin;
  public float bestsec;
  public string totaltime;
  public string besttime;
  public GameObject laps;
  /// <summary>
  /// Best lap in seconds. It is set to the first lap's time at checkpoint 10 and replaced at the
  /// finish by the second lap's time if that is shorter.
  /// </summary>
  public float bestlap;
  /// <summary>
  /// The checkpoint-10 lap capture runs only while this is true, and it starts false unless set in
  /// the Inspector.
  /// </summary>
  public bool FirstLapDone;
  /// <summary>
  /// Set when the first lap is captured, so that one second-lap comparison can happen at the
  /// finish.
  /// </summary>
  public bool SecondLapDone;
  public string name = "Player";
  public GameObject listner;
  /// <summary>
  /// Guard that lets the finishing bonus be applied only once. Start sets it true.
  /// </summary>
  public bool star;
  public GameObject playerpos;
  public bool yieldend;

  public pstalk()
  {
  }

  public virtual void Start()
  {
    this.star = true;
    this.yieldend = true;
    // cube caches this object's transform and is used as the racer's position for distance checks.
    this.cube = this.gameObject.transform;
    this.CheckpointsPassed = 0.0f;
    this.CurrentCheckpoint = this.Checkpoint1.transform;
  }

  /// <summary>
  /// Counts each entered collider tagged pw and deactivates its GameObject, so the same checkpoint
  /// cannot fire again.
  /// </summary>
  public virtual void OnTriggerEnter(Collider other)
  {
    if (!(other.tag == "pw"))
      return;
    ++this.CheckpointsPassed;
    other.active = false;
  }

  public virtual void Update()
  {
    // Both strings are built from the previous frame's minutes and seconds, before the clock
    // advances below, so the display lags by one frame. For example, 2 minutes and 5 seconds shows
    // as 2:05.
    this.totaltime = string.Format("{0:0}:{1:00}", this.minutes, this.seconds);
    // For example, a bestlap of 135.4 gives bestmin 2 and bestsec 15, shown as 2:15.
    this.bestmin = Mathf.FloorToInt(this.bestlap / 60f);
    this.bestsec = Mathf.FloorToInt(this.bestlap - this.bestmin * 60f);
    this.besttime = string.Format("{0:0}:{1:00}", this.bestmin, this.bestsec);
    this.guiTime.text = string.Empty + this.totaltime;
    // The clock runs only while cubik is at a height of exactly 1. The finish block drops cubik to
    // 0, which stops it.
    if (GameObject.Find("cubik").transform.position.y == 1f)
    {
      this.Times += Time.deltaTime;
      // For example, a Times of 75.8 gives minutes 1 and seconds 15.
      this.minutes = Mathf.FloorToInt(this.Times / 60f);
      this.seconds = Mathf.FloorToInt(this.Times - this.minutes * 60f);
    }
    // This uses last frame's distance, because DistanceToCheckpoint is refreshed on the next line.
    this.all = this.CheckpointsPassed - this.DistanceToCheckpoint / 1000f;
    this.DistanceToCheckpoint = Vector3.Distance(this.cube.position, this.CurrentCheckpoint.position);
    // Each block retires checkpoint n and activates n+1. They are separate ifs, but only the block
    // matching the current count fires, and it reapplies the same states every frame until the
    // count changes.
    if (this.CheckpointsPassed == 1f)
    {
      this.Checkpoint1.active = false;
      this.Checkpoint2.active = true;
      this.CurrentCheckpoint = this.Checkpoint2.transform;
    }
    if (this.CheckpointsPassed == 2f)
    {
      this.Checkpoint2.active = false;
      this.Checkpoint3.active = true;
      this.CurrentCheckpoint = this.Checkpoint3.transform;
    }
    if (this.CheckpointsPassed == 3f)
    {
      this.Checkpoint3.active = false;
      this.Checkpoint4.active = true;
      this.CurrentCheckpoint = this.Checkpoint4.transform;
    }
    if (this.CheckpointsPassed == 4f)
    {
      this.Checkpoint4.active = false;
      this.Checkpoint5.active = true;
      this.CurrentCheckpoint = this.Checkpoint5.transform;
    }
    if (this.CheckpointsPassed == 5f)
    {
      this.Checkpoint5.active = false;
      this.Checkpoint6.active = true;
      this.CurrentCheckpoint = this.Checkpoint6.transform;
    }
    if (this.CheckpointsPassed == 6f)
    {
      this.Checkpoint6.active = false;
      this.Checkpoint7.active = true;
      this.CurrentCheckpoint = this.Checkpoint7.transform;
    }
    if (this.CheckpointsPassed == 7f)
    {
      this.Checkpoint7.active = false;
      this.Checkpoint8.active = true;
      this.CurrentCheckpoint = this.Checkpoint8.transform;
    }
    if (this.CheckpointsPassed == 8f)
    {
      this.Checkpoint8.active = false;
      this.Checkpoint9.active = true;
      this.CurrentCheckpoint = this.Checkpoint9.transform;
    }
    if (this.CheckpointsPassed == 9f)
    {
      this.Checkpoint9.active = false;
      this.Checkpoint10.active = true;
      this.CurrentCheckpoint = this.Checkpoint10.transform;
    }
    // Checkpoint 10 is the lap boundary: the lap label changes and, if FirstLapDone is set, the
    // clock is stored as the first lap time. Subtracting deltaTime removes this frame's increment
    // added above, and clearing FirstLapDone keeps the capture to a single frame.
    if (this.CheckpointsPassed == 10f)
    {
      this.Checkpoint10.active = false;
      this.Checkpoint11.active = true;
      this.CurrentCheckpoint = this.Checkpoint11.transform;
      this.LapText.text = "Lap 2/2";
      if (this.FirstLapDone)
      {
        this.bestlap = this.Times - Time.deltaTime;
        this.FirstLapDone = false;
        this.SecondLapDone = true;
      }
    }
    if (this.CheckpointsPassed == 11f)
    {
      this.Checkpoint11.active = false;
      this.Checkpoint12.active = true;
      this.CurrentCheckpoint = this.Checkpoint12.transform;
    }
    if (this.CheckpointsPassed == 12f)
    {
      this.Checkpoint12.active = false;
      this.Checkpoint13.active = true;
      this.CurrentCheckpoint = this.Checkpoint13.transform;
    }
    if (this.CheckpointsPassed == 13f)
    {
      this.Checkpoint13.active = false;
      this.Checkpoint14.active = true;
      this.CurrentCheckpoint = this.Checkpoint14.transform;
    }
    if (this.CheckpointsPassed == 14f)
    {
      this.Checkpoint14.active = false;
      this.Checkpoint15.active = true;
      this.CurrentCheckpoint = this.Checkpoint15.transform;
    }
    if (this.CheckpointsPassed == 15f)
    {
      this.Checkpoint15.active = false;
      this.Checkpoint16.active = true;
      this.CurrentCheckpoint = this.Checkpoint16.transform;
    }
    if (this.CheckpointsPassed == 16f)
    {
      this.Checkpoint16.active = false;
      this.Checkpoint17.active = true;
      this.CurrentCheckpoint = this.Checkpoint17.transform;
    }
    if (this.CheckpointsPassed == 17f)
    {
      this.Checkpoint17.active = false;
      this.Checkpoint18.active = true;
      this.CurrentCheckpoint = this.Checkpoint18.transform;
    }
    if (this.CheckpointsPassed == 18f)
    {
      this.Checkpoint18.active = false;
      this.Checkpoint19.active = true;
      this.CurrentCheckpoint = this.Checkpoint19.transform;
    }
    if (this.CheckpointsPassed == 19f)
    {
      this.Checkpoint19.active = false;
      this.Checkpoint20.active = true;
      this.CurrentCheckpoint = this.Checkpoint20.transform;
    }
    // Everything below runs only when exactly twenty checkpoints have been passed.
    if (this.CheckpointsPassed != 20f)
      return;
    // The interface stays active and is only moved to a height of 5000.
    Vector3 interfacePosition = this.interfac.transform.position;
    interfacePosition.y = 5000f;
    this.interfac.transform.position = interfacePosition;
    this.Checkpoint20.active = false;
    // Dropping cubik to 0 stops the race clock, and proverkaaudio and proverkaaudio1 use the same
    // height test to turn their audio off.
    Vector3 cubikPosition = GameObject.Find("cubik").transform.position;
    cubikPosition.y = 0.0f;
    GameObject.Find("cubik").transform.position = cubikPosition;
    this.endpos.active = true;
    // Places above 1 get white text. Place 1 gets yellow text reading 1st, places 2 and 3 get the
    // nd and rd suffixes, and places of 4 or more keep whatever text endpos already has.
    if (((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos > 1)
      this.endpos.guiText.material.color = Color.white;
    if (((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos == 1)
    {
      this.endpos.guiText.material.color = Color.yellow;
      this.endpos.guiText.text = string.Empty + ((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos + "st";
    }
    if (((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos == 2)
      this.endpos.guiText.text = string.Empty + ((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos + "nd";
    if (((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos == 3)
      this.endpos.guiText.text = string.Empty + ((PositionPlayers) this.gameapos.GetComponent(typeof (PositionPlayers))).playerpos + "rd";
    // yieldends is started each time this block runs.
    this.StartCoroutine_Auto(this.yieldends());
    // The second lap time is the total clock minus the first lap, and it replaces bestlap only
    // when shorter. For example, Times 130 and bestlap 70 give 60, which is under 70, so bestlap
    // becomes 60.
    if (this.SecondLapDone && (double) this.Times - (double) this.bestlap < (double) this.bestlap)
    {
      this.bestlap = this.Times - this.bestlap;
      this.SecondLapDone = false;
    }
    // Finishing bonus: the first of position[4], position[3], position[2] and position[1] that
    // equals Pall adds 15, 10, 5 or 3 to CheckpointsPassed, and clearing star blocks any later
    // bonus. The new count is above twenty, so this finish block is skipped from the next frame
    // on. If none of the four matches, the block runs again on every frame.
    if (((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).Pall == ((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).position[4] && this.star)
    {
      this.CheckpointsPassed += 15f;
      this.star = false;
    }
    if (((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).Pall == ((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).position[3] && this.star)
    {
      this.CheckpointsPassed += 10f;
      this.star = false;
    }
    if (((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).Pall == ((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).position[2] && this.star)
    {
      this.CheckpointsPassed += 5f;
      this.star = false;
    }
    if (((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).Pall != ((PositionPlayers) this.OwnPlayer.GetComponent(typeof (PositionPlayers))).position[1] || !this.star)
      return;
    this.CheckpointsPassed += 3f;
    this.star = false;
  }

  public virtual void Main()
  {
  }
}
