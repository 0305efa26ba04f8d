/*
 * Spins the object about its vertical axis at 6 × rotationsPerMinute degrees per second, which is
 * 30 with the default value.
 */
using UnityEngine;

public class TruckRotation_Store : MonoBehaviour {

	public float rotationsPerMinute=5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 6* rotationsPerMinute * Time.deltaTime, 0);
	}
}
