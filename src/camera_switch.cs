/*
 * Runs a camera intro and then switches the player's view between camera setups identified by an
 * integer. On start, a randomly chosen intro clip plays on its own camera, with a matching sketch
 * image faded over it. When the clip ends, or when the screen is touched, play_mode_cam applies
 * the view stored in cam_num. Later calls from other scripts change views: switch_cam_from_script,
 * newCamSwitch, the back and tyre camera pairs, colission and alive_again. These calls share
 * cam_num, which records the chosen view, and active_cam, which decides which behaviour component
 * receives the stones flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class camera_switch : MonoBehaviour {
	/// <summary>
	/// Main camera object; views 0 to 3 and 10 to 16 use it, and its Tilt_and_movement_of_cam and
	/// SmoothFollowCSharp components are driven from here.
	/// </summary>
	public GameObject cam;
	/// <summary>
	/// Second camera object; views 4 to 8 use it, placed by local position and yaw.
	/// </summary>
	public GameObject child_cam;
	/// <summary>
	/// Camera used only for the intro; it holds a legacy Animation with one clip per entry of
	/// anim_names.
	/// </summary>
	public GameObject animated_cam_at_start;
	public GameObject halmet_view_image;
	public GameObject uicamera;
	public GameObject fade_in_out;
	/// <summary>
	/// Intro clip names, one of which is picked at random; sketches is indexed by the same number,
	/// so it needs at least as many entries as this array.
	/// </summary>
	public string[] anim_names;
	public Sprite[] sketches;
	/// <summary>
	/// Delay in seconds between Start and the real playback of the intro clip; the fade panel runs
	/// during this gap.
	/// </summary>
	public float timer;
	/// <summary>
	/// Set when view 4 starts its forward camera animation; the next switch_cam_from_script to view
	/// 0 then plays the reverse animation instead of writing offsets.
	/// </summary>
	bool ismove;
	public GameObject enterName;

	/// <summary>
	/// Counter for newCamSwitch only; it cycles on its own and is not updated when other methods
	/// change cam_num.
	/// </summary>
	int newCamNum;
	/// <summary>
	/// Currently chosen view number; play_mode_cam, back_camera_exit and alive_again read it to
	/// rebuild that view after the intro, a back-camera episode or a crash.
	/// </summary>
	int cam_num;
	/// <summary>
	/// True only while the intro clip is playing and can still be skipped by a touch.
	/// </summary>
	bool in_animated_cam_mode;
	/// <summary>
	/// Camera whose behaviour component receives the stones flag in at_stones, exit_from_stones and
	/// previously_at_stones_or_not.
	/// </summary>
	GameObject active_cam;
	int anim_to_play;

	/// <summary>
	/// Both cameras are disabled and only the intro camera is live, so nothing else renders until
	/// play_mode_cam switches over.
	/// </summary>
	void Start () {
		ismove = false;
		animated_cam_at_start.SetActive (true);
		in_animated_cam_mode = false ;
		// The integer overload of Random.Range excludes its upper bound, so with 3 clips this
		// yields 0, 1 or 2, which is always a valid index.
		anim_to_play = Random.Range(0,anim_names.Length);
		// Playing the clip for 0.1 seconds and then stopping it moves the intro camera to the
		// clip's pose before the delayed real playback in play_anim.
		animated_cam_at_start.GetComponent<Animation>().Play(anim_names[anim_to_play]);
		Invoke ("stop_anim_instantally",0.1f);
		fade_in_out.SetActive (true);
		// The sketch shares the clip's index, so the image shown during the fade matches the
		// chosen intro.
		fade_in_out.GetComponent<Image> ().sprite = sketches [anim_to_play];
		// A zero delay still defers enabling the fade component until Invoke fires, after the rest
		// of Start has run.
		Invoke ("start_fading", 0f);
		// The real playback starts after timer seconds; until then, in_animated_cam_mode stays
		// false and touches are ignored.
		Invoke("play_anim",timer);
		active_cam = cam;
		cam.SetActive (false);
		child_cam.SetActive (false);
		// Start always begins at view 0, so play_mode_cam opens on view 0 unless
		// switch_cam_from_script stores another number during the intro.
		cam_num = 0 ;
	}

	void stop_anim_instantally()
	{
		animated_cam_at_start.GetComponent<Animation>().Stop(anim_names[anim_to_play]);
	}

	void start_fading()
	{
		fade_in_out.GetComponent<fadout> ().enabled = true;
	}

	/// <summary>
	/// Both follow-ups are timed from the clip length. For a 10 second clip, the fade panel appears
	/// at 7 seconds and the camera switch happens at 10, which leaves the same 3 second gap that
	/// the touch skip in Update uses.
	/// </summary>
	void play_anim()
	{
		in_animated_cam_mode = true;
		animated_cam_at_start.GetComponent<Animation>().Play(anim_names[anim_to_play]);
		Invoke ("play_mode_cam", animated_cam_at_start.GetComponent<Animation>() [anim_names [anim_to_play]].length);
		Invoke ("show_fade_inout_panel", animated_cam_at_start.GetComponent<Animation>() [anim_names [anim_to_play]].length - 3f);
	}
	void Update () {
		// A touch during the intro cancels both pending calls and runs the same fade and then the
		// switch 3 seconds later. Clearing the flag first means later touches, including those
		// after the fade has started, do nothing.
		if (Input.touchCount > 0 && in_animated_cam_mode) {
			in_animated_cam_mode = false;
			CancelInvoke("play_mode_cam");
			CancelInvoke ("show_fade_inout_panel");
			show_fade_inout_panel ();
			Invoke ("play_mode_cam", 3f);
		}
	}
	/// <summary>
	/// Clears in_animated_cam_mode, so once the fade has begun, a touch can no longer restart the 3
	/// second countdown.
	/// </summary>
	void show_fade_inout_panel()
	{
		fade_in_out.SetActive (true);
		fade_in_out.GetComponent<fade_inout> ().enabled = true;
		in_animated_cam_mode = false;
	}
	/// <summary>
	/// Turns off the intro camera and applies the stored cam_num. Views 0 to 3 use the main camera
	/// with a fixed local offset, where only view 1 sits farther back and higher. Views 4 to 8 use
	/// the child camera with a position and a yaw, and only view 8 shows the helmet overlay. A
	/// number outside 0 to 8 matches no branch, so only the intro camera is switched off.
	/// </summary>
	void play_mode_cam (){
				animated_cam_at_start.SetActive (false );
				if (cam_num == 0) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (true);
					child_cam.SetActive (false);
					print ("111111111");
					cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 1) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (true);
					child_cam.SetActive (false);
					print ("222222222");
					cam.transform.localPosition = new Vector3(0,2f,-2.5f);
			} else if (cam_num == 2) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("33333333");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 3) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("44444444");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 4) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
					child_cam.transform.localPosition = new Vector3(0, 1.25f, 1f);
					// Keeps the child camera's current pitch and resets its yaw and roll to zero;
					// each child-camera branch in this class follows this pattern.
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 5) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
						child_cam.transform.localPosition = new Vector3(0.45f, .5f, 0.5f);
						child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 6) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
						child_cam.transform.localPosition = new Vector3(-0.45f, .5f, 0.5f);
						child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 7) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
						child_cam.transform.localPosition = new Vector3(0, 1.65f, 1.45f);
						// A yaw of 180 turns the child camera to face backwards.
						child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 180f, 0f);
				}
			else if (cam_num == 8) {
					active_cam = child_cam;
					halmet_view_image.SetActive (true);
					cam.SetActive (false);
					child_cam.SetActive (true);
					child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.35f);
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x,0f,0f);
				}
	}


	/// <summary>
	/// Stores the number before checking the intro camera. While the intro is still active, nothing
	/// is applied here and play_mode_cam later builds this view from cam_num. Asking for the
	/// current number returns at once, so an animation already started, such as view 4's, is not
	/// replayed.
	/// </summary>
	public void switch_cam_from_script(int camera_num)
	{
			if (cam_num == camera_num) {
					return;
				}
			cam_num = camera_num ;
			if (!animated_cam_at_start.activeInHierarchy) {
				if (camera_num == 0) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("555555555");
					cam.SetActive (true);
					child_cam.SetActive (false);
					// After view 4 has moved the child camera forward, going to view 0 plays the
					// main camera's move-back clip instead of writing offsets. Views 1 to 3 clear
					// ismove, so only a path such as 4 to 0, or 4 to 5 to 0, takes this branch.
					if (ismove) {
						cam.GetComponent<Animation> ().Play ("mainCammoveBack");
						ismove = false;
					} else {
						// Main-camera views are set by writing targets into
						// Tilt_and_movement_of_cam rather than by moving the transform here; the
						// values match those that back_camera_exit uses for the same view numbers.
						cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2f;
						cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 0;
						cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.75f;
						cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 0;
					}
				} else if (camera_num == 1) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("77777777777");
					cam.SetActive (true);
					child_cam.SetActive (false);
					ismove = false;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -4f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2f;
				} else if (camera_num == 2) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("88888888");
					cam.SetActive (true);
					child_cam.SetActive (false);
					ismove = false;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 335;
				} else if (camera_num == 3) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("999999999");
					cam.SetActive (true);
					child_cam.SetActive (false);
					ismove = false;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = -1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 25f;
				} else if (camera_num == 4) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
					// Plays the forward-move clip on a nested object named child_cam under the
					// child camera, not on the child camera itself.
					child_cam.transform.FindChild ("child_cam").GetComponent<Animation> ().Play ("ChildCamAnimMovFront");
					print ("666666666");
					ismove = true;
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
				} 
				else if (camera_num == 5) {
					active_cam = child_cam;
					cam.SetActive (false);
					child_cam.SetActive (true);
						// View 5 is the helmet view, the only one here that shows the overlay; it
						// leaves ismove as it was.
						halmet_view_image.SetActive (true);
					child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.55f);
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
				}
				else if (camera_num == 10) {
					active_cam = cam;
					halmet_view_image.SetActive (false);

					print ("00000000000");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-0.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 90f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				
				} else if (camera_num == 11) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("qqqqqqqqqqqq");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-0.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -0.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 90f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				} else if (camera_num == 12) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("wwwwwwwwwwwww");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 150f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 13;
				} else if (camera_num == 13) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("eeeeeeeeeeee");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 190f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 347;
				} else if (camera_num == 14) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("rrrrrrrrrrr");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 4f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 200;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				} else if (camera_num == 15) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("ttttttttttt");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -5.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 10f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 315;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 15;
				
				} else if (camera_num == 16) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("yyyyyyyyyyy");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -5.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 15;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 345;

				}
			}
		}

	/// <summary>
	/// Steps through views 0 to 5 in order and then wraps around. Starting from the default 0, the
	/// first call gives 1, and a call at 5 makes 6, which resets to 0. The branches are separate
	/// ifs, but the values exclude one another, so exactly one runs. The result is also written to
	/// cam_num, so back_camera_exit and alive_again restore it.
	/// </summary>
	public void newCamSwitch()
	{
		newCamNum += 1;
		if (newCamNum > 5) {
			newCamNum = 0;
		}
		cam_num = newCamNum;
		print ("... "+ newCamNum);
		 if (newCamNum == 0) {
			active_cam = cam;
			halmet_view_image.SetActive (false);
			print ("uuuuuuuuuuu");
			cam.SetActive (true);
			// The UI camera is turned on with view 0 and off with view 4, so it stays on through
			// views 1 to 3 and off through view 5.
			uicamera.SetActive (true);
			child_cam.SetActive (false);
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 0;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.75f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 0;
		}
		// Views 1 to 3 only change Tilt_and_movement_of_cam targets and rely on view 0 having
		// already activated the main camera in this cycle.
		if (newCamNum == 1) {
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -4f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2f;
		}
		if (newCamNum == 2) {
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 1.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 335;
		}
		if (newCamNum == 3) {
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = -1.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
			cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 25;
		}
		if (newCamNum == 4) {
			active_cam = child_cam;
			cam.SetActive (false);
			uicamera.SetActive (false);
			child_cam.SetActive (true);
			child_cam.transform.localPosition = new Vector3(0, 1.25f, 1f);
			child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
		}
		// View 5 relies on view 4, the step before it, having already activated the child camera
		// and set active_cam.
		if (newCamNum == 5) {
			halmet_view_image.SetActive (true);
			child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.55f);
			child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
		}
	}



		/// <summary>
		/// cam_num is left unchanged, so back_camera_exit can later return to the view that was
		/// active before.
		/// </summary>
		public void back_camera_enter()
		{
		active_cam = child_cam;
		halmet_view_image.SetActive (false);
			cam.SetActive (false);
			child_cam.SetActive (true);
		// ClampForever makes the clip hold its last frame after it finishes, so the camera stays
		// in the moved pose until back_camera_exit stops it.
		child_cam.GetComponent<Animation> ().wrapMode = WrapMode.ClampForever;
		// The move clip plays only while the static player_movement.isbreak is set; otherwise the
		// child camera just takes over at its current pose.
		if (player_movement.isbreak) {
			child_cam.GetComponent<Animation> ().Play ("backCamMovFront");
		}
		}

		/// <summary>
		/// The back move clip is stopped first so it does not override the fixed tyre pose set
		/// next, which is a yaw of 180, facing backwards.
		/// </summary>
		public void backTyreCamEnter()
	{
		cam.SetActive(false);
		child_cam.SetActive (true);
		child_cam.GetComponent<Animation> ().Stop ("backCamMovFront");
		child_cam.transform.localPosition = new Vector3 (0.25f, 0.7f, -0.275f);
		child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 180f, 0f);
	}

		/// <summary>
		/// Returns to the main camera without applying cam_num's offsets, and clears the static
		/// player_movement.once.
		/// </summary>
		public void backTyreCamExit()
		{
		active_cam = cam;
		player_movement.once = false;
		halmet_view_image.SetActive (false);
		child_cam.SetActive(false);
		cam.SetActive(true);
	}


		/// <summary>
		/// Stops the clip that back_camera_enter may have started, then rebuilds the stored view
		/// with the same values as switch_cam_from_script. Unlike that method, view 0 here always
		/// writes offsets and ignores ismove, and view 4 places the child camera directly instead
		/// of animating it.
		/// </summary>
		public void back_camera_exit()
		{
		child_cam.GetComponent<Animation> ().Stop("backCamMovFront");
			if (cam_num == 0) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("llllllllllllll");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 0;
			} else if (cam_num == 1) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("zzzzzzzz");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -4f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2f;
			} else if (cam_num == 2) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("xxxxxxxx");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 335;
			} else if (cam_num == 3) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("ccccccccc");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos = -1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 25;
			} else if (cam_num == 4) {
					active_cam = child_cam;
					halmet_view_image.SetActive (false);
					cam.SetActive (false);
					child_cam.SetActive (true);
					child_cam.transform.localPosition = new Vector3(0, 1.25f, 1f);
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 5) {
					active_cam = child_cam;
					cam.SetActive (false);
					child_cam.SetActive (true);
					halmet_view_image.SetActive (true);
					child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.55f);
					child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
				}
				else if (cam_num == 10) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("vvvvvvvvv");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-0.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 90f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				} else if (cam_num == 11) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("bbbbbbbbbbb");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-0.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -0.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 90f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				} else if (cam_num == 12) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("nnnnnnnnnnn");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 150f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 13;
				} else if (cam_num == 13) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("mmmmmmmm");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 0.35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 190f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 347;
				} else if (cam_num == 14) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("asasasas");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 1.75f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = 4f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 0;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 200;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 0;
				} else if (cam_num == 15) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("dfdfdfdfdf");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -5.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 10f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 315;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 15;

				} else if (cam_num == 16) {
					active_cam = cam;
					halmet_view_image.SetActive (false);
					print ("fgfgfgfgfg");
					cam.SetActive (true);
					child_cam.SetActive (false);
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().race_over = true;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_pos =-3f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_pos = 2.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_mean_pos = -5.5f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().x_rot = 15;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().y_rot = 35f;
					cam.transform.GetComponent<Tilt_and_movement_of_cam> ().z_rot = 345;

				}

		}


		/// <summary>
		/// Sends the flag to whichever behaviour active_cam carries. Unity's object-to-bool
		/// conversion makes the test false when the component is missing, and the else branch then
		/// expects child_cam_behavior. If active_cam has neither component, the access throws.
		/// </summary>
		public void at_stones()
		{
		if (active_cam.GetComponent<Tilt_and_movement_of_cam> ()) {
			active_cam.GetComponent<Tilt_and_movement_of_cam> ().at_strones = true;

						} else {
				active_cam.GetComponent<child_cam_behavior> ().at_strones = true;

						}

		}

		/// <summary>
		/// Mirrors at_stones and clears the same flag on the same component.
		/// </summary>
		public void exit_from_stones()
		{
		if (active_cam.GetComponent<Tilt_and_movement_of_cam> ()) {
			active_cam.GetComponent<Tilt_and_movement_of_cam> ().at_strones = false;
						} else {
			active_cam.GetComponent<child_cam_behavior> ().at_strones = false;
						}
		}

		/// <summary>
		/// Reads the flag from the same component that at_stones writes, so the answer refers to
		/// the camera that is active when this is called.
		/// </summary>
		public bool previously_at_stones_or_not()
		{
		if (active_cam.GetComponent<Tilt_and_movement_of_cam> ()) {
			return active_cam.GetComponent<Tilt_and_movement_of_cam> ().at_strones;
						}
			
		
			return active_cam.GetComponent<child_cam_behavior> ().at_strones;
		}

		/// <summary>
		/// Forces the main camera view. When follow_rackdoll is true, it also enables the follow
		/// script on the main camera. cam_num and active_cam are not changed, so alive_again can
		/// restore the previous view.
		/// </summary>
		public void colission(bool follow_rackdoll)
		{
			print ("hjhjhjhjhj");
			cam.SetActive (true);
			child_cam.SetActive (false);
			halmet_view_image.SetActive (false);
			if (follow_rackdoll) {
				cam.GetComponent<SmoothFollowCSharp> ().enabled = true;
			}
		}

		/// <summary>
		/// The follow script is turned off first, so it no longer moves the main camera once the
		/// view is rebuilt below.
		/// </summary>
		public void alive_again()
		{
			cam.GetComponent<SmoothFollowCSharp>().enabled = false ;

			// The view table matches play_mode_cam, except for view 5. Here view 5 is the helmet
			// view as in switch_cam_from_script, and view 6 takes the left-hand position.
			if (cam_num == 0) {
				active_cam = cam;
				halmet_view_image.SetActive (false);
				print ("qwqwqwqwqwqw");
				cam.SetActive (true);
				child_cam.SetActive (false);
				// Views 0, 2 and 3 share this offset, and view 1 uses (0, 2, -2.5).
				cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 1) {
				active_cam = cam;
				halmet_view_image.SetActive (false);
				print ("wewewewewe");
				cam.SetActive (true);
				child_cam.SetActive (false);
				cam.transform.localPosition = new Vector3(0,2f,-2.5f);
			} else if (cam_num == 2) {
				active_cam = cam;
				halmet_view_image.SetActive (false);
				print ("reerererer");
				cam.SetActive (true);
				child_cam.SetActive (false);
				cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 3) {
				active_cam = cam;
				halmet_view_image.SetActive (false);
				print ("rtrtrtrt");
				cam.SetActive (true);
				child_cam.SetActive (false);
				cam.transform.localPosition = new Vector3(0,1.75f,-0.5f);
			} else if (cam_num == 4) {
				active_cam = child_cam;
				halmet_view_image.SetActive (false);
				cam.SetActive (false);
				child_cam.SetActive (true);
				child_cam.transform.localPosition = new Vector3(0, 1.25f, 1f);
				child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 5) {
				active_cam = child_cam;
				halmet_view_image.SetActive (true);
				cam.SetActive (false);
				child_cam.SetActive (true);
				child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.55f);
				child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 6) {
				active_cam = child_cam;
				halmet_view_image.SetActive (false);
				cam.SetActive (false);
				child_cam.SetActive (true);
				child_cam.transform.localPosition = new Vector3(-0.45f, .5f, 0.5f);
				child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 0f, 0f);
			} else if (cam_num == 7) {
				active_cam = child_cam;
				halmet_view_image.SetActive (false);
				cam.SetActive (false);
				child_cam.SetActive (true);
				child_cam.transform.localPosition = new Vector3(0, 1.65f, 1.45f);
				child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x, 180f, 0f);
			}
			else if (cam_num == 8) {
				active_cam = child_cam;
				halmet_view_image.SetActive (true);
				cam.SetActive (false);
				child_cam.SetActive (true);
				child_cam.transform.localPosition = new Vector3(0, 1.4f, 0.35f);
				child_cam.transform.localEulerAngles = new Vector3 (child_cam.transform.localEulerAngles.x,0f,0f);
			}
		}

}
