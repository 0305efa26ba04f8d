/*
 * Records respawn points for the fifth mission. On a trigger contact with a collider tagged
 * Reset51 to Reset516, the matching checkpoint object's world position and euler angles are copied
 * into the static MissionConrol.respawnPos and respawnRot. Each new match overwrites the previous
 * point, so the most recent checkpoint touched is the one kept.
 */
using UnityEngine;

public class ResetingScript5 : MonoBehaviour {

	/// <summary>
	/// Sixteen checkpoints, in the same order as the tag checks below; each must be assigned before
	/// its tag is touched, or reading its transform throws.
	/// </summary>
	public GameObject Reset5Pos1Obj;
	public GameObject Reset5Pos2Obj;
	public GameObject Reset5Pos3Obj;
	public GameObject Reset5Pos4Obj;
	public GameObject Reset5Pos5Obj;
	public GameObject Reset5Pos6Obj;
	public GameObject Reset5Pos7Obj;
	public GameObject Reset5Pos8Obj;
	public GameObject Reset5Pos9Obj;
	public GameObject Reset5Pos10Obj;
	public GameObject Reset5Pos11Obj;
	public GameObject Reset5Pos12Obj;
	public GameObject Reset5Pos13Obj;
	public GameObject Reset5Pos14Obj;
	public GameObject Reset5Pos15Obj;
	public GameObject Reset5Pos16Obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider t2Mission)
	{
		// Tag tests are exact string equality in separate ifs. Example: touching Reset53 and then
		// Reset52 leaves the respawn at Reset5Pos2Obj, because the last entry wins even when it
		// lies earlier in the list.
		if(t2Mission.gameObject.tag == "Reset51")
		{
			MissionConrol.respawnPos = Reset5Pos1Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos1Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset52")
		{
			MissionConrol.respawnPos = Reset5Pos2Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos2Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset53")
		{
			MissionConrol.respawnPos = Reset5Pos3Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos3Obj.transform.eulerAngles;
		}
		
		
		if(t2Mission.gameObject.tag == "Reset54")
		{
			MissionConrol.respawnPos = Reset5Pos4Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos4Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset55")
		{
			MissionConrol.respawnPos = Reset5Pos5Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos5Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset56")
		{
			MissionConrol.respawnPos = Reset5Pos6Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos6Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset57")
		{
			MissionConrol.respawnPos = Reset5Pos7Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos7Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset58")
		{
			MissionConrol.respawnPos = Reset5Pos8Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos8Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset59")
		{
			MissionConrol.respawnPos = Reset5Pos9Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos9Obj.transform.eulerAngles;
		}

		// Tag numbers pass nine here: Reset510 to Reset516 select objects 10 to 16, and none of
		// them equals Reset51, so there is no overlap.
		if(t2Mission.gameObject.tag == "Reset510")
		{
			MissionConrol.respawnPos = Reset5Pos10Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos10Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Reset511")
		{
			MissionConrol.respawnPos = Reset5Pos11Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos11Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset512")
		{
			MissionConrol.respawnPos = Reset5Pos12Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos12Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset513")
		{
			MissionConrol.respawnPos = Reset5Pos13Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos13Obj.transform.eulerAngles;
		}
		
		if(t2Mission.gameObject.tag == "Reset514")
		{
			MissionConrol.respawnPos = Reset5Pos14Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos14Obj.transform.eulerAngles;
		}

		if(t2Mission.gameObject.tag == "Reset515")
		{
			MissionConrol.respawnPos = Reset5Pos15Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos15Obj.transform.eulerAngles;
		}
		
		// No else is used, so all sixteen comparisons run on every trigger entry, including after
		// a match; any other tag changes nothing.
		if(t2Mission.gameObject.tag == "Reset516")
		{
			MissionConrol.respawnPos = Reset5Pos16Obj.transform.position;
			MissionConrol.respawnRot = Reset5Pos16Obj.transform.eulerAngles;
		}
	}
}
