/*
 * Plays an opponent bike's engine, action and gameplay audio. Every frame the engine pitch is the
 * parent hoMove speed divided by val, a gear-like divisor; the two play methods set a clip by
 * index and start it only when the source is idle and the Sound preference is 0.
 */
using UnityEngine;

public class opponent_sound : MonoBehaviour {
    hoMove hm;
    public GameObject Engine_sound_obj;
    private AudioSource Engine_sound;
    private int val;
    private bool sound_down_flag;
    public GameObject action_sound;
    private AudioSource action_source;
    public AudioClip[] clip;
    public GameObject game_play_sound;
    private AudioSource game_play_source;
    public AudioClip[] game_play_clip;

    // Use this for initialization
	void Start () {
        hm = transform.parent.GetComponent<hoMove>();
        val = 15;
        sound_down_flag = false;
        Engine_sound = Engine_sound_obj.GetComponent<AudioSource>();
        action_source = action_sound.GetComponent<AudioSource>();
        game_play_source = game_play_sound.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Engine_sound.Play();
        }
	}
	
	// Update is called once per frame
	void Update () {
       play_engine_sound(); 
	}

    void play_engine_sound()
    {
        Engine_sound.pitch = (hm.speed/val);
        if (Engine_sound.pitch == 0)
        {
            Engine_sound.pitch = 0.1f;
        }

        // Example: speed 40 with val 15 gives 2.67, above 2.25, so val becomes 30 and the next
        // pitch is 1.33. Stepping down needs val of at least 55, so this branch never takes val
        // below 40.
        if (Engine_sound.pitch > 2.25f)
        {
            sound_down_flag = true;
            val += 15;
        }
        else if (Engine_sound.pitch < 1.5f && sound_down_flag && val >= 55)
        {
            val-=15;
        }

    }

    public void play_action_sound(int i)
    {
        action_source.clip = clip[i];
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if(!action_source.isPlaying)
                action_source.Play();
        }
    }

    public void play_game_play_sound(int i)
    {
        game_play_source.clip = game_play_clip[i];
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (!game_play_source.isPlaying)
                game_play_source.Play();
        }
    }
}
