/*
 * Records respawn points for the fourth mission. On a trigger contact, the collider's tag picks
 * one of thirteen checkpoint objects, and that object's world position and euler angles are
 * written to the static MissionConrol.respawnPos and respawnRot. These values stay until the next
 * matching trigger replaces them.
 */
using UnityEngine;

public class ResetingScript4 : MonoBehaviour {

	/// <summary>
	/// Checkpoints 1 to 13, in the same order as the tag checks below; an unassigned one throws
	/// when its tag is hit.
	/// </summary>
	public GameObject Reset4Pos1Obj;
	public GameObject Reset4Pos2Obj;
	public GameObject Reset4Pos3Obj;
	public GameObject Reset4Pos4Obj;
	public GameObject Reset4Pos5Obj;
	public GameObject Reset4Pos6Obj;
	public GameObject Reset4Pos7Obj;
	public GameObject Reset4Pos8Obj;
	public GameObject Reset4Pos9Obj;
	public GameObject Reset4Pos10Obj;
	public GameObject Reset4Pos11Obj;
	public GameObject Reset4Pos12Obj;
	public GameObject Reset4Pos13Obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider t2Mission)
	{
		// Separate ifs with no else, so every comparison runs on each trigger entry. Example:
		// touching Reset3333 and then Reset2222 leaves the respawn at Reset4Pos2Obj, because the
		// last checkpoint touched wins, whatever the order along the track.
		if(t2Mission.gameObject.tag == "Reset1111")
		{
			MissionConrol.respawnPos = Reset4Pos1Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos1Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset2222")
		{
			MissionConrol.respawnPos = Reset4Pos2Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos2Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset3333")
		{
			MissionConrol.respawnPos = Reset4Pos3Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos3Obj.transform.eulerAngles;
		}
		
		
		if(t2Mission.gameObject.tag == "Reset4444")
		{
			MissionConrol.respawnPos = Reset4Pos4Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos4Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset5555")
		{
			MissionConrol.respawnPos = Reset4Pos5Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos5Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset6666")
		{
			MissionConrol.respawnPos = Reset4Pos6Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos6Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset777")
		{
			MissionConrol.respawnPos = Reset4Pos7Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos7Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset8888")
		{
			MissionConrol.respawnPos = Reset4Pos8Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos8Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset9999")
		{
			MissionConrol.respawnPos = Reset4Pos9Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos9Obj.transform.eulerAngles;
		}
		
		// From here the tags are words rather than repeated digits: Resetdas1, Resetelv1, Resettwe
		// and Resetthe select objects 10 to 13 in that order.
		if(t2Mission.gameObject.tag == "Resetdas1")
		{
			MissionConrol.respawnPos = Reset4Pos10Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos10Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Resetelv1")
		{
			MissionConrol.respawnPos = Reset4Pos11Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos11Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Resettwe")
		{
			MissionConrol.respawnPos = Reset4Pos12Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos12Obj.transform.eulerAngles;
		}
		
		// Last check; a trigger whose tag matches none of these leaves the saved respawn point as
		// it was.
		if(t2Mission.gameObject.tag == "Resetthe")
		{
			MissionConrol.respawnPos = Reset4Pos13Obj.transform.position;
			MissionConrol.respawnRot = Reset4Pos13Obj.transform.eulerAngles;
		}
	}
}
