/*
 * Loads the menu scene four seconds after this object starts.
 */
using UnityEngine;

public class moveToMenu : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Invoke ("loadlevel", 4f);
	}
	
	void loadlevel()
	{
		Application.LoadLevel ("menu");
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
