using UnityEngine;
using UnityEngine.UI;

public class set_laps : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<Text> ().text ="/ "+ PlayerPrefs.GetInt("Laps",2);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
