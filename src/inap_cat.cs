/*
 * Opens an in-app panel and remembers which panel was showing before. back, also triggered by
 * Escape, hides this panel and restores the previous one.
 */
using UnityEngine;

public class inap_cat : MonoBehaviour
{
	public GameObject prev_bg, own_cat;
	void Start () {
	
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)){
			back ();
		}
		
	}
	public void enable_inap(GameObject prev){
		prev_bg = prev;
		own_cat.SetActive (true);
	}


	public void back(){
		own_cat.SetActive (false);
		gameObject.SetActive (false);
		prev_bg.SetActive (true);
	}
}
