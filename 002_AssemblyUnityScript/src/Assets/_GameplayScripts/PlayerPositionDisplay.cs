/*
 * Every frame, writes the playerpos value of the PositionPlayers component on PositionTracker into
 * this object's GUIText, followed by "/3".
 */
using UnityEngine;

[System.Serializable]
public class PlayerPositionDisplay : MonoBehaviour
{
	public GameObject PositionTracker;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		guiText.text = string.Empty + (PositionTracker.GetComponent(typeof(PositionPlayers)) as PositionPlayers).playerpos + "/3";
	}
}
