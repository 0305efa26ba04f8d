/*
 * Plays a looping menu animation of a rider crossing the screen. Each pass picks random bike and
 * rider textures, then timed calls switch the rider animation from running to stopping and back.
 * Engine sound pitch and volume are recomputed every frame from the menu animation's normalized
 * time. OnEnable starts the first pass, and OnDisable cancels every pending call.
 */
using UnityEngine;

public class bike_at_menu : MonoBehaviour
{

	public GameObject anim_obj, bike_obj, biker_obj;
	public int invoke_timer;
	public Texture[] bike, biker;
	public float timer_to_stop, timer_to_run;
	public GameObject footshadow;
	public GameObject Engine_sound_obj;
	AudioSource Engine_sound;
	void Start ()
	{
		isMenu = true;
		Engine_sound = Engine_sound_obj.GetComponent<AudioSource> ();
		menuAnim = gameObject.GetComponent<Animation> ();
		// Cached before play_engine_sound below, which reads it.
		state = menuAnim.GetComponent<Animation> () ["Movement_at_menu"];

		play_engine_sound ();
		// Sound preference 0 means sound on and 1 means off.
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
				Engine_sound_obj.GetComponent<AudioSource> ().Play ();
		} else if(PlayerPrefs.GetInt("Sound",0)==1){
				Engine_sound_obj.GetComponent<AudioSource> ().Stop ();

		}
	}

	void Update ()
	{
		play_engine_sound ();
		if (isMenu) {
			// The loop is wrapped by hand at 95% rather than at the clip's end; invoked_func then
			// replays the clip from the start with new textures.
			if (state.normalizedTime > 0.95f) {
				state.normalizedTime = 0f;
				invoked_func ();
			}
		}

	}

	void play_engine_sound ()
	{
		// By default pitch rises and volume falls with progress (at 0.6, pitch 0.6 and volume
		// 0.4). Between 0.13 and 0.43 both are held steady. Below 0.13 pitch is 0.30 minus
		// progress, so at 0.05 it is 0.25.
		Engine_sound.pitch = state.normalizedTime;
		Engine_sound.volume = 1 - state.normalizedTime ;
		if (state.normalizedTime > 0.13 && state.normalizedTime < 0.43) {
			Engine_sound.pitch = 0.15f;
			Engine_sound.volume = 0.8f;
		}
		if (state.normalizedTime < 0.13) {
			Engine_sound.pitch = (0.30f - state.normalizedTime);
		}

	}

	void OnEnable ()
	{
		isMenu = true;
		// The first pass waits invoke_timer seconds; can_invoke is true before it fires.
		Invoke ("invoked_func", (float)invoke_timer);
		
		  can_invoke = true;
		footshadow.SetActive (true);
	}
	void invoked_func ()
	{
		if (can_invoke) {
			gameObject.GetComponent<Animation> ().Play ("Movement_at_menu", PlayMode.StopAll);
			anim_obj.GetComponent<Animation> ().Play ("slow_run", PlayMode.StopAll);
			// The integer Random.Range excludes its upper bound, so the index stays inside a
			// non-empty array.
			int randomm = Random.Range (0, bike.Length);
			bike_obj.GetComponent<Renderer> ().material.mainTexture = bike [randomm];
			randomm = Random.Range (0,biker.Length );
			biker_obj.GetComponent<Renderer> ().material.mainTexture = biker [randomm];
			Invoke ("play_stop_anim", timer_to_stop);
			Invoke ("play_run_anim", timer_to_run);
		}


	}

	void play_stop_anim ()
	{
		if (can_invoke) {
			anim_obj.GetComponent<Animation> ().Play ("stop_run", PlayMode.StopAll);
		}
		soundCtrl = false;
	}

	void play_run_anim ()
	{
		if (can_invoke) {
			anim_obj.GetComponent<Animation> ().Play ("start_run", PlayMode.StopAll);
		}
		soundCtrl = true;
	}

	void OnDisable ()
	{
		isMenu = false;
		// Clearing can_invoke and cancelling all three calls keeps a later re-enable from stacking
		// an extra schedule on top of the old one.
		can_invoke = false;
		CancelInvoke ("invoked_func");
		CancelInvoke ("play_stop_anim");
		CancelInvoke ("play_run_anim");
		footshadow.SetActive (false);
	}

	private Animation anim;
	private bool can_invoke;
	private Animation menuAnim;
	private bool soundCtrl;
	private bool isMenu;

	AnimationState state;
}
