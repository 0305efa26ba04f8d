using UnityEngine;

public class either_eliminated_or_not : MonoBehaviour {

	private bool eliminated_in_knockout;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public bool this_opponent_eliminated_or_not(){
		return eliminated_in_knockout;
	}
	
	public void this_opponent_is_eliminated(){
		eliminated_in_knockout = true;
	}
}
