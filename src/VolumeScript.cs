/*
 * Mutes or unmutes all audio through AudioListener.volume, shows the matching icon, and keeps the
 * choice in PlayerPrefs so Start can restore it on the next launch.
 */
using UnityEngine;

public class VolumeScript : MonoBehaviour {
  public GameObject mute1;
  public GameObject sound1;
  public static int checkSound; //1 is mute; 0 is speaker

  // Use this for initialization
  void Start () {
    // GetInt gives 0 if nothing was saved, so sound starts on.
    checkSound = PlayerPrefs.GetInt ("checkSound");

    if (VolumeScript.checkSound == 1) {
      mute1.SetActive (true);
      sound1.SetActive (false);
      AudioListener.volume = 0;
    }

    // Other stored values match neither branch, leaving icons and volume as they are.
    if (VolumeScript.checkSound == 0) {
      mute1.SetActive (false);
      sound1.SetActive (true);
      AudioListener.volume = 1;
    }
  }

  // Update is called once per frame
  void Update () {
	
  }

  public void OnVolume() {
    mute1.SetActive (true);
    sound1.SetActive (false);
    AudioListener.volume = 0;
    VolumeScript.checkSound = 1;

    PlayerPrefs.SetInt("checkSound", VolumeScript.checkSound);
    // Save writes the setting to disk immediately.
    PlayerPrefs.Save ();
  }

  public void OffVolume() {
    mute1.SetActive (false);
    sound1.SetActive (true);
    AudioListener.volume = 1;
    VolumeScript.checkSound = 0;

    PlayerPrefs.SetInt("checkSound", VolumeScript.checkSound);
    PlayerPrefs.Save ();
  }
}
