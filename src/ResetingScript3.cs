/*
 * Records respawn points for the third mission. On a trigger contact with a collider tagged
 * Reset111 to Reset999 or Resetdas, the matching checkpoint object's world position and euler
 * angles go into the static MissionConrol.respawnPos and respawnRot. Later contacts overwrite
 * earlier ones.
 */
using UnityEngine;

public class ResetingScript3 : MonoBehaviour {

	/// <summary>
	/// Checkpoints 1 to 10, in the same order as the tags checked below; each must be assigned for
	/// its tag to work, since its transform is read directly.
	/// </summary>
	public GameObject Reset3Pos1Obj;
	public GameObject Reset3Pos2Obj;
	public GameObject Reset3Pos3Obj;
	public GameObject Reset3Pos4Obj;
	public GameObject Reset3Pos5Obj;
	public GameObject Reset3Pos6Obj;
	public GameObject Reset3Pos7Obj;
	public GameObject Reset3Pos8Obj;
	public GameObject Reset3Pos9Obj;
	public GameObject Reset3Pos10Obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider t2Mission)
	{
		// Every check is a separate if with no else, so all ten comparisons run on each trigger
		// entry. Only the block whose tag matches exactly changes the respawn point; an untagged
		// trigger changes nothing.
		if(t2Mission.gameObject.tag == "Reset111")
		{
			MissionConrol.respawnPos = Reset3Pos1Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos1Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset222")
		{
			MissionConrol.respawnPos = Reset3Pos2Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos2Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset333")
		{
			MissionConrol.respawnPos = Reset3Pos3Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos3Obj.transform.eulerAngles;
		}
		
		
		if(t2Mission.gameObject.tag == "Reset444")
		{
			MissionConrol.respawnPos = Reset3Pos4Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos4Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset555")
		{
			MissionConrol.respawnPos = Reset3Pos5Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos5Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset666")
		{
			MissionConrol.respawnPos = Reset3Pos6Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos6Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Reset777")
		{
			MissionConrol.respawnPos = Reset3Pos7Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos7Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Reset888")
		{
			MissionConrol.respawnPos = Reset3Pos8Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos8Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Reset999")
		{
			MissionConrol.respawnPos = Reset3Pos9Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos9Obj.transform.eulerAngles;
		}

		// This tag breaks the repeated-digit pattern but works like the others: it selects
		// Reset3Pos10Obj.
		if(t2Mission.gameObject.tag == "Resetdas")
		{
			MissionConrol.respawnPos = Reset3Pos10Obj.transform.position;
			MissionConrol.respawnRot = Reset3Pos10Obj.transform.eulerAngles;
		}
	}
}
