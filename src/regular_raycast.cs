/*
 * Casts a ray straight down each frame and reads the ground's tag: "grass", "stones" or "road". It
 * then sets player_movement's at_grass and at_stones, shows the matching particles only above
 * speed 5, and tells camera_switch when the bike enters or leaves stones.
 */
using UnityEngine;

public class regular_raycast : MonoBehaviour {

	private RaycastHit hit;
	private Vector3 pos;
	private player_movement pm;
	public GameObject cam_handler,grass_particle,stone_particles;
	private camera_switch cw;
  
	// Use this for initialization
	void Start () {
		pm = gameObject.GetComponent<player_movement> ();
		cw = cam_handler.GetComponent<camera_switch> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Starting 0.1 above the pivot keeps the ray from beginning inside the ground; a miss or
		// another tag leaves every flag as it was.
		pos = new Vector3 (transform.position.x, transform.position.y + 0.1f , transform.position.z);
		if (Physics.Raycast (pos, Vector3.down, out hit)) 
		{
			
			if (hit.transform.tag == "grass" ) 
			{
				pm.at_grass = true;
				pm.at_stones = false;
				if (pm.current_speed > 5f) 
				{
					grass_particle.SetActive (true);
				} 
				else 
				{
					grass_particle.SetActive (false);
				}
				if (stone_particles.activeInHierarchy) 
				{
					stone_particles.SetActive (false);
				}
				// Checking previously_at_stones_or_not makes the camera calls fire only on a
				// change of surface.
				if (cw.previously_at_stones_or_not ()) 
				{
					cw.exit_from_stones ();	
				}
			} 
			else if (hit.transform.tag == "stones") 
			{
				pm.at_stones = true;
				pm.at_grass = false;
				if (pm.current_speed > 5f) 
				{
					stone_particles.SetActive (true);
				} 
				else 
				{
					stone_particles.SetActive (false);
				}

				if (grass_particle.activeInHierarchy) 
				{
					grass_particle.SetActive (false);
				}
				if (!cw.previously_at_stones_or_not ()) 
				{
					cw.at_stones ();
				}
				
			}
			else if (hit.transform.tag == "road") 
			{
				if (pm.at_stones || pm.at_grass) 
				{
					pm.at_grass = false;
					pm.at_stones = false;
				}
				if (grass_particle.activeInHierarchy || stone_particles.activeInHierarchy) 
				{
					grass_particle.SetActive (false);
					stone_particles.SetActive (false);
				}
				if (cw.previously_at_stones_or_not ()) 
				{
					cw.exit_from_stones ();	
				}
			}
		
		}
	}

}
