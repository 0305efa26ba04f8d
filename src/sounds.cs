/*
 * Plays the player's bike audio: an engine tone whose pitch follows player_movement.current_speed,
 * action clips, a collision sound and a start sound. Nothing starts unless the Sound preference is
 * 0, and action and collision sounds are held back once the parent colission component reports
 * death.
 */
using UnityEngine;

public class sounds : MonoBehaviour {

    private player_movement pm;
    public GameObject Engine_sound_obj;
    private AudioSource Engine_sound;
    private int val;
    bool sound_down_flag;
    public GameObject action_sound;
    private AudioSource action_source;
    public AudioClip[] clip;
    public GameObject colission_sound;
    private AudioSource colission_source;
    public AudioClip[] game_play_clip;
    public GameObject start_sound;
    private AudioSource start_sound_source;
    private float pitch_to_assign;
    private colission coll;

	// Use this for initialization
	void Start () {
        pm = transform.parent.GetComponent<player_movement>();
        val = 15;
        sound_down_flag = false;
        Engine_sound = Engine_sound_obj.GetComponent<AudioSource>();
        action_source = action_sound.GetComponent<AudioSource>();
        colission_source = colission_sound.GetComponent<AudioSource>();
        start_sound_source = start_sound.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Engine_sound.Play();
        }
        coll = transform.parent.GetComponent<colission>();
	}
	
	// Update is called once per frame
	void Update () {
       play_engine_sound(); 
	}

    void play_engine_sound()
    {
        pitch_to_assign = (pm.current_speed / val);
        // A zero speed gives 0.1 instead, so the engine keeps a low tone when stopped.
        if (pitch_to_assign == 0)
        {
            pitch_to_assign = 0.1f;
        }
        Engine_sound.pitch = pitch_to_assign;

        // Example: speed 40 with val 15 gives 2.67, so val goes to 35 and pitch falls to about
        // 1.14; if speed then drops to 30, pitch 0.86 is under 1 and val returns to 15, giving
        // 2.0. The check for val of at least 35 keeps val at 15 or more.
        if (Engine_sound.pitch > 2.5f)
        {
            sound_down_flag = true;
            val += 20;
        }
        else if (Engine_sound.pitch < 1f && sound_down_flag && val >= 35)
        {
            val-=20;
        }

    }
    

    public void play_action_sound(int i)
    {
        action_source.clip = clip[i];
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if(!action_source.isPlaying && !coll.death)
                action_source.Play();
        }
    }

    public void play_colission_sound()
    {
        // With sound on, the player alive and the clip already playing, neither branch runs and it
        // keeps playing.
        if (PlayerPrefs.GetInt("Sound") == 0 && !colission_source.isPlaying && !coll.death)
        {
            colission_source.Play();
        }
        else if (PlayerPrefs.GetInt("Sound") != 0 || coll.death)
        {
            if (colission_source.isPlaying)
                colission_source.Stop();
        }
    }
    public void stop_colission_sound()
    {
        if (colission_source.isPlaying)
        {
            colission_source.Stop();
        }
    }

    public void play_starting_sound(float pitch)
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            // Exact float matches pick one of three volumes; any other value keeps the previous
            // pitch and volume but still plays.
            if (pitch == 1.2f)
            {
                start_sound_source.pitch = pitch;
                start_sound_source.volume = 0.1f;
            }
            else if (pitch == 1.19f)
            {
                start_sound_source.pitch = pitch;
                start_sound_source.volume = 0.3f;
            }
            else if(pitch == 0.8f)
            {
                start_sound_source.volume = 0.6f;
                start_sound_source.pitch = pitch;
            }
            start_sound_source.Play();
        }
    }
}
