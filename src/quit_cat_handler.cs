using UnityEngine;
using UnityEngine.UI;

public class quit_cat_handler : MonoBehaviour {
	public GameObject own_cat;		//quit category
	public GameObject menu_bg;		//meni panel
	// Use this for initialization
	void OnEnable () {
		own_cat.SetActive (true);
	}

	void Start(){
	}
	// Update is called once per frame
	void Update () {
		//back button click
		if(Input.GetKeyDown(KeyCode.Escape)){
			quit_no();
		}
	}
	//sure to quit
	public void quit_yes(){
		Application.Quit ();
	}

	//clickin no back to menu panle
	public void quit_no(){
        own_cat.SetActive (false);
		this.gameObject.SetActive (false);
		menu_bg.SetActive (true);
	}

}
