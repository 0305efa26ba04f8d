/*
 * Records a respawn point for the second mission. On a trigger contact with a collider tagged
 * Reset11 to Reset66, the matching checkpoint object's world position and euler angles are copied
 * into the static MissionConrol.respawnPos and respawnRot.
 */
using UnityEngine;

public class ResetingScript2 : MonoBehaviour {

	/// <summary>
	/// Checkpoint objects, paired in order with the tags below; the one for a tag must be assigned,
	/// or reading its transform throws.
	/// </summary>
	public GameObject Reset2Pos1Obj;
	public GameObject Reset2Pos2Obj;
	public GameObject Reset2Pos3Obj;
	public GameObject Reset2Pos4Obj;
	public GameObject Reset2Pos5Obj;
	public GameObject Reset2Pos6Obj;

	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//reset game for 2nd mission
	void OnTriggerEnter(Collider t2Mission)
	{
		// The tag test is exact, case-sensitive string equality. Any other trigger leaves the
		// saved point untouched, and each checkpoint entered overwrites the one before.
		if(t2Mission.gameObject.tag == "Reset11")
		{
			MissionConrol.respawnPos = Reset2Pos1Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos1Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset22")
		{
			MissionConrol.respawnPos = Reset2Pos2Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos2Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset33")
		{
			MissionConrol.respawnPos = Reset2Pos3Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos3Obj.transform.eulerAngles;
		}
		
		
		if(t2Mission.gameObject.tag == "Reset44")
		{
			MissionConrol.respawnPos = Reset2Pos4Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos4Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset55")
		{
			MissionConrol.respawnPos = Reset2Pos5Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos5Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset66")
		{
			MissionConrol.respawnPos = Reset2Pos6Obj.transform.position;
			MissionConrol.respawnRot = Reset2Pos6Obj.transform.eulerAngles;
		}
	}
}
