/*
 * Spins the object about its vertical axis at 3 × rotationsPerMinute degrees per second, which is
 * 15 with the default value.
 */
using UnityEngine;

public class TruckRotation_Store : MonoBehaviour {

	public float rotationsPerMinute=5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 3* rotationsPerMinute * Time.deltaTime, 0);
	}
}
