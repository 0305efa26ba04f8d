/*
 * Bobs the camera: local y drops at a random speed between ist and snd until it reaches 0.25, then
 * jumps to a random height from 0.5 to 0.86. Meanwhile z eases toward -5.5.
 */
using UnityEngine;

public class road_cam : MonoBehaviour
{
	public float decrease, y_pos, ist, snd;
	void Start ()
	{
		decrease = Random.Range (ist, snd);
		y_pos = transform.localPosition.y;
	}
	void Update ()
	{
		if (y_pos > .25) {
			y_pos -= decrease * Time.deltaTime;
		} else {
			decrease = Random.Range (ist, snd);
			y_pos = Random.Range (.5f, .86f);
		}
		transform.localPosition = new Vector3 (transform.localPosition.x, y_pos, Mathf.LerpAngle (transform.localPosition.z, -5.5f, 3f * Time.deltaTime));
	}
}
