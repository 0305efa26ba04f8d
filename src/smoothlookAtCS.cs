using UnityEngine;

public class smoothlookAtCS : MonoBehaviour
{

	public Transform target;
	public float damping = 1;

	private bool smooth = true;
	// Use this for initialization

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void LateUpdate ()
	{
		if (target) {
			if (smooth) {
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation (target.position - transform.position);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * damping);
			} else {
				// Just lookat
				transform.LookAt (target);
			}
		}
	}

}
