using UnityEngine;

public class restrict_falling_of_rackdoll : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.localPosition.z<-0.2f)
		{
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,-0.2f);
		}
	}
}
