/*
 * Stand-in for the outside waypoint-mover package's hoMove, written from its callers in src/ (the
 * SideWay* traffic scripts, Show_turning_heavy, set_bike_to_start_move, follow_homove_obj,
 * get_covered_waypoints, opponent_sound). Only the members they use are here.
 * It starts by itself and, each frame, moves its object from where it stands toward the current
 * waypoint by speed x deltaTime, facing it. On reaching it, currentPoint moves on to the next
 * waypoint, looping over the path. Since it always moves from the current position, a sideways
 * nudge made by another script stays until the object steers back toward the waypoint.
 * ChangeSpeed takes effect at once: 0 stops it where it stands, a later positive value moves it on.
 */
using UnityEngine;

public class hoMove : MonoBehaviour {

	public Transform[] waypoints;	// The path, handed over by the scene.
	public float speed = 10f;		// Units per second.
	public int currentPoint;		// Index of the waypoint it heads for.

	void Start () {
		if (waypoints != null && waypoints.Length > 0) {
			if (currentPoint < 0 || currentPoint >= waypoints.Length)
				currentPoint = 0;
			if (Vector3.Distance (transform.position, waypoints[currentPoint].position) > 0f)
				transform.LookAt (waypoints[currentPoint]);
		}
	}

	void Update () {

		float step = speed * Time.deltaTime;
		if (waypoints == null || waypoints.Length == 0 || step <= 0f)
			return;

		Transform target = waypoints[currentPoint];
		float distance = Vector3.Distance (transform.position, target.position);

		if (distance <= step) {
			// Reached: stand on it and head for the next one.
			transform.position = target.position;
			currentPoint = (currentPoint + 1) % waypoints.Length;
			target = waypoints[currentPoint];
		} else {
			transform.position += (target.position - transform.position) / distance * step;
		}

		if (Vector3.Distance (transform.position, target.position) > 0f)
			transform.LookAt (target);
	}

	public void ChangeSpeed (float newSpeed) {
		speed = newSpeed;
	}

	public GameObject get_current_way_point () {
		if (waypoints == null || waypoints.Length == 0)
			return null;
		return waypoints[currentPoint].gameObject;
	}
}
