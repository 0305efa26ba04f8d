/*
 * When a collider tagged Path enters this trigger, arrow1 appears, and Arrow1 hides it after three
 * scaled seconds.
 */
using UnityEngine;

public class PathIndicator : MonoBehaviour
{
	public GameObject arrow1;

	void Start()
	{

	}
	void Update()
	{
        
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Path") {
			arrow1.SetActive (true);
			Invoke("Arrow1",3);
			print ("1111");
		}
	}
	void Arrow1()
	{
		arrow1.SetActive (false);
	}
}
