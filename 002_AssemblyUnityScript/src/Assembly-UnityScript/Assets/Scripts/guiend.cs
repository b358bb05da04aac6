/*
 * Holds Inspector references for an end-of-race results screen: the player, four AI racers, five
 * player boxes, and for each of five rows a GUIText for name, best time and total time. Its
 * callbacks are empty, so nothing in this class reads or writes these references.
 */
using System;
using UnityEngine;

[Serializable]
public class guiend : MonoBehaviour
{
  public GameObject posplayers;
  public GameObject player;
  public GameObject ai1;
  public GameObject ai2;
  public GameObject ai3;
  public GameObject ai4;
  public GameObject playerbox1;
  public GameObject playerbox2;
  public GameObject playerbox3;
  public GameObject playerbox4;
  public GameObject playerbox5;
  public GUIText name1;
  public GUIText name2;
  public GUIText name3;
  public GUIText name4;
  public GUIText name5;
  public GUIText besttime1;
  public GUIText besttime2;
  public GUIText besttime3;
  public GUIText besttime4;
  public GUIText besttime5;
  public GUIText totaltime1;
  public GUIText totaltime2;
  public GUIText totaltime3;
  public GUIText totaltime4;
  public GUIText totaltime5;

  public guiend()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
