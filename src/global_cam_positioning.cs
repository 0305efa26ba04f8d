/*
 * Cycles a camera through fixed positions. When the player comes within ranges[index] while faster
 * than 25, it shows the camera and halves game speed. When the player slows or leaves the range,
 * it restores speed and moves the camera to the next position.
 */
using UnityEngine;

public class global_cam_positioning : MonoBehaviour
{

	public Vector3[] positions;
	/// <summary>
	/// Read with the same index as positions, so it needs at least as many entries.
	/// </summary>
	public int[] ranges;
	public Transform player_position, cam_position;
	private player_movement pm;
	private int index;
	private bool in_range;

	void Start ()
	{
		index = 0;
		in_range = false;
		cam_position.position = positions [index];

		pm = player_position.gameObject.GetComponent<player_movement> ();
	}
	void Update ()
	{
		if (Vector3.Distance (cam_position.position, player_position.position) < ranges [index]) {
			if (pm.current_speed > 25f) {
				if (!cam_position.gameObject.activeInHierarchy) {
					Time.timeScale = .5f;
					in_range = true;
					cam_position.gameObject.SetActive (true);
				}
			} else {
				Time.timeScale = 1f;
				in_range = false;
				index++;
				// Wraps to the first position after the last.
				index %= positions.Length;
				cam_position.position = positions [index];
				cam_position.gameObject.SetActive (false);
			}
		} else if(in_range) {
			Time.timeScale = 1f;
			in_range = false;
			index++;
			index %= positions.Length;
			cam_position.position = positions [index];
			cam_position.gameObject.SetActive (false);
		}
	}
}
