using UnityEngine;

public class get_covered_laps : MonoBehaviour {

	public int laps_covered;
	
	// Use this for initialization
	void Start () {
		laps_covered = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void lap_completed(){
		laps_covered = laps_covered + 1;
	}
	
	public int get_lap_completed(){
		return laps_covered;
	}
}
