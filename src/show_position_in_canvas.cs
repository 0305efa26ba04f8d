/*
 * Fills one results row when enabled. A slot within the pos array shows that racer's name. A slot
 * past the end shows an eliminated bike, labeled Knocked Out or Not Participating depending on the
 * Knock_out preference. Child 1 holds the name, child 3 the status text, and child 4 a marker
 * shown only on the player's row.
 */
using UnityEngine;
using UnityEngine.UI;
public class show_position_in_canvas : MonoBehaviour
{

	public int which_pos_to_show;
	public GameObject position_obj;

	void Start ()
	{

	}

	void Update ()
	{
	
	}

	void OnEnable ()
	{
		// Slots below pos.Length are racers still ranked.
		if (which_pos_to_show < position_obj.GetComponent<set_positions>().pos.Length) {
			GameObject canvas_text = transform.GetChild (1).gameObject;
				if (position_obj.GetComponent<set_positions>().pos [which_pos_to_show].tag == "Player") {
					transform.GetChild (4).gameObject.SetActive(true);
				} else {
					transform.GetChild (4).gameObject.SetActive(false);

				}

			if (position_obj.GetComponent<set_positions>().pos [which_pos_to_show].tag == "Player") {
				// The player's row shows the stored player name instead of the object name.
				canvas_text.GetComponent<Text> ().text = PlayerPrefs.GetString ("playerNamee");

			} else {
				canvas_text.GetComponent<Text> ().text = position_obj.GetComponent<set_positions>().pos [which_pos_to_show].name;

			}

			transform.GetChild (3).gameObject.SetActive (false);
		} else if(PlayerPrefs.GetInt("Knock_out",0)==1) {
			GameObject canvas_text = transform.GetChild (1).gameObject;
			// Here the slot is at least pos.Length, so the index is slot minus pos.Length. With 5
			// ranked bikes, slot 5 reads entry 0 and slot 6 reads entry 1.
			if (position_obj.GetComponent<set_positions>().eleminated_bikes[Mathf.Abs((position_obj.GetComponent<set_positions>().pos.Length-which_pos_to_show))].tag == "Player") {
				canvas_text.GetComponent<Text> ().text = PlayerPrefs.GetString ("playerNamee");
			} else {
				canvas_text.GetComponent<Text> ().text = position_obj.GetComponent<set_positions>().eleminated_bikes[Mathf.Abs((position_obj.GetComponent<set_positions>().pos.Length-which_pos_to_show))].name;
			}
			transform.GetChild (2).gameObject.SetActive (false);
			canvas_text = transform.GetChild (3).gameObject;
			canvas_text.SetActive (true);
			canvas_text.GetComponent<Text> ().text = "Knocked Out";

			transform.GetChild (4).gameObject.SetActive(false);

		} else {
			// Same layout as the knock-out branch, but labeled Not Participating.
			GameObject canvas_text = transform.GetChild (1).gameObject;
		
			if (position_obj.GetComponent<set_positions>().eleminated_bikes[Mathf.Abs((position_obj.GetComponent<set_positions>().pos.Length-which_pos_to_show))].tag == "Player") {
				canvas_text.GetComponent<Text> ().text = PlayerPrefs.GetString ("playerNamee");
			} else {
				canvas_text.GetComponent<Text> ().text = position_obj.GetComponent<set_positions>().eleminated_bikes[Mathf.Abs((position_obj.GetComponent<set_positions>().pos.Length-which_pos_to_show))].name;
			}
			transform.GetChild (2).gameObject.SetActive(false);
			canvas_text = transform.GetChild (3).gameObject;
			canvas_text.SetActive (true);
			canvas_text.GetComponent<Text> ().text = "Not Participating";

			transform.GetChild (4).gameObject.SetActive(false);
		}
	}
}
