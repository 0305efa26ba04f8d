/*
 * Plays the engine audio on start when the Sound preference is 0, the value for an unset key. Each
 * frame it lifts a pitch of zero to 0.1.
 */
using UnityEngine;

public class menuEngineSound : MonoBehaviour {

	public GameObject Engine_sound_obj;
	private AudioSource Engine_sound;


	void Start () 
	{
		Engine_sound = Engine_sound_obj.GetComponent <AudioSource> ();

		if (PlayerPrefs.GetInt ("Sound", 0) == 0)
		{
			Engine_sound.Play ();
		} 
	
	}
	void Update () 
	{     
		play_engine_sound ();  

	}               

	void play_engine_sound()
	{

		if (Engine_sound.pitch == 0f){Engine_sound.pitch = 0.1f;}
				
	}
	
}
