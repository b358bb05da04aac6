/*
 * Each frame reads the all value of the player and four AI racers, sorts the five, and sets
 * playerpos to 1 plus the count above the player's.
 */
using UnityEngine;

[System.Serializable]
public class PositionPlayers : MonoBehaviour
{
	public GameObject player;
	public GameObject ai1;
	public GameObject ai2;
	public GameObject ai3;
	public GameObject ai4;
	public float Pall;
	public float all1;
	public float all2;
	public float all3;
	public float all4;
	public float[] position = new float[5];
	public int playerpos;
	
	public virtual void Update()
	{
		Pall = (player.GetComponent(typeof(pstalk)) as pstalk).all;
		all1 = (ai1.GetComponent(typeof(stalk1)) as stalk1).all;
		all2 = (ai2.GetComponent(typeof(stalk2)) as stalk2).all;
		all3 = (ai3.GetComponent(typeof(stalk3)) as stalk3).all;
		all4 = (ai4.GetComponent(typeof(stalk4)) as stalk4).all;
		position = new float[] { Pall, all1, all2, all3, all4 };
		System.Array.Sort(position);
		playerpos = 1;
		for (int i = 0; i < 5; i++)
		{
			// Ties share a place: values 5, 3, 8, 5, 1 with Pall 5 give playerpos 2.
			if (position[i] > Pall)
			{
				playerpos++;
			}
		}
	}
}
