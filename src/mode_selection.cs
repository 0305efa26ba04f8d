/*
 * Runs a Unity menu panel where the player picks knock-out or race mode and, for races, the lap
 * and opponent counts, keeping every choice in PlayerPrefs. Enabling the panel shows the saved
 * counts and hides the highlight, play button and step buttons. A mode handler then moves the
 * highlight and shows the play button, and the step methods keep the counts in range. next and
 * back hide this panel and show the level or model selection panel, and Escape calls back.
 */
using UnityEngine;
using UnityEngine.UI;

public class mode_selection : MonoBehaviour {

	public GameObject own_category;
	public GameObject level_selection_bg;
	public GameObject model_selection_bg;
	public GameObject glow_img;
	public GameObject play_btn;
	public GameObject opponents_btns;
    public GameObject laps_btns;

    public Text laps;
	public Text opponents;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            back();
        }

    }

    void OnEnable()
    {
		own_category.SetActive (true);
		glow_img.SetActive (false);
		play_btn.SetActive (false);
		// Saved values are shown, or 1 lap and 11 opponents when nothing is stored yet.
		laps.text = "" + PlayerPrefs.GetInt ("Laps", 1);
		opponents.text = "" + PlayerPrefs.GetInt ("Opponents", 11);
		opponents_btns.SetActive (false);
		laps_btns.SetActive (false);
	}

	public void knock_out_mode()
	{
		glow_img.SetActive (true);
		play_btn.SetActive (true);
		glow_img.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-35.0f,100.0f);
		opponents_btns.SetActive (false);
		laps_btns.SetActive (false);
        // Knock-out fixes the race at 1 lap and 11 opponents and hides the step buttons, so these
        // counts can't be changed in this mode.
        PlayerPrefs.SetInt("Knock_out", 1);
        PlayerPrefs.SetInt("Race", 0);
        PlayerPrefs.SetInt("Laps", 1);
        PlayerPrefs.SetInt("Opponents", 11);
        laps.text = ""+PlayerPrefs.GetInt("Laps", 1);
        opponents.text = "" + PlayerPrefs.GetInt("Opponents", 11);
    }

	public void race_mode()
	{
		glow_img.SetActive (true);
		play_btn.SetActive (true);
		glow_img.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-395.0f,100.0f);
		PlayerPrefs.SetInt ("Knock_out", 0);
		PlayerPrefs.SetInt ("Race", 1);
		// GetInt without a default gives 0 for a missing key, so an unset count becomes 11 before
		// the step buttons appear.
		if (PlayerPrefs.GetInt ("Opponents") == 0) {
			PlayerPrefs.SetInt ("Opponents", 11);
		}
		opponents_btns.SetActive (true);
		laps_btns.SetActive (true);
	}

	public void increase_laps()
	{
		// Laps stay between 1 and 5, so pressing increase at 5 changes nothing.
		if (PlayerPrefs.GetInt ("Laps", 1) < 5) {
			PlayerPrefs.SetInt ("Laps", PlayerPrefs.GetInt ("Laps",1) + 1);
			laps.text = "" + PlayerPrefs.GetInt ("Laps", 1);
		}
	}

	public void decrease_laps()
	{
		if (PlayerPrefs.GetInt ("Laps", 1) > 1) {
			PlayerPrefs.SetInt ("Laps", PlayerPrefs.GetInt ("Laps",1) - 1);
			laps.text = "" + PlayerPrefs.GetInt ("Laps", 1);
		}
	}

	public void increase_Opponents()
	{
		// Opponents stay between 1 and 11.
		if (PlayerPrefs.GetInt ("Opponents", 11) < 11) {
			PlayerPrefs.SetInt ("Opponents", PlayerPrefs.GetInt ("Opponents",1) + 1);
			opponents.text = "" + PlayerPrefs.GetInt ("Opponents", 1);
		}
	}

	public void decrease_Opponents()
	{
		if (PlayerPrefs.GetInt ("Opponents", 11) > 1) {
			PlayerPrefs.SetInt ("Opponents", PlayerPrefs.GetInt ("Opponents",1) - 1);
			opponents.text = "" + PlayerPrefs.GetInt ("Opponents", 1);
		}
	}

    public void next()
    {
		own_category.SetActive (false);
        // Deactivating this object runs OnDisable, which hides the highlight and play button.
        this.gameObject.SetActive(false);
        level_selection_bg.SetActive(true);
    }

    public void back()
    {
		own_category.SetActive (false);
        this.gameObject.SetActive(false);
        model_selection_bg.SetActive(true);
    }

	void OnDisable()
	{
		glow_img.SetActive (false);
		play_btn.SetActive (false);
	}
}
