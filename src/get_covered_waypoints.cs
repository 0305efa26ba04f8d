/*
 * Counts each change of the hoMove's currentPoint index, giving a progress score that
 * position_determiner ranks by.
 */
using UnityEngine;

public class get_covered_waypoints : MonoBehaviour {

	int prev, covered_points;
	hoMove hm;
	
	void Start () {
		hm = GetComponent<hoMove>();
		// prev starts at -1, so the first frame counts as one covered point.
		prev = -1;
		covered_points = 0;
	}
	
	void Update () {
		if (prev != hm.currentPoint) {
			prev = hm.currentPoint;
			covered_points ++;
		}
	}
	
	public int get_covered_points(){
		return covered_points;
	}
}
