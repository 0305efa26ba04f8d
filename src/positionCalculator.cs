/*
 * Ranks racers by waypoints covered. From 25 seconds after start, once a second, it refreshes each
 * racer's count and sorts opponent together with tempWps, highest first. It then prints the
 * 1-based place of the entry named Player.
 */
using UnityEngine;

public class positionCalculator : MonoBehaviour {


	public GameObject[] opponent;
	public GameObject player;

	public int[] tempWps;
	public int[] tempLapNo;

	public int[] tempPos;

	public GameObject tempbike;
	
	int count;

	int secondCount = 1;


	// Use this for initialization
	void Start () 
	{
	InvokeRepeating ("positionCalc",25f, 1f);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void positionCalc()
	{

		for (int i=0;i<opponent.Length;i++)
		{

			if (opponent [i].name != "Player") 
			{		
				// tempWps and tempLapNo are indexed like opponent, so each needs at least
				// opponent.Length slots.
				tempWps[i] = opponent[i].GetComponent<get_covered_waypoints>().get_covered_points();

				tempLapNo[i] =opponent[i].GetComponent<get_covered_laps>().get_lap_completed();
			}

		}

		// The player's current value is written into the player's own slot.
		tempWps [System.Array.IndexOf (opponent, player)] = player.GetComponent<distance_between_player_position_and_waypoints> ().current;
		bool keepGoing = true;
		
		count = 0;
		
		// Bubble sort, descending; each pass skips one more settled tail slot, stopping after a
		// swap-free pass. Example: [3, 7, 5] becomes [7, 5, 3] in one pass, then a second pass
		// finds nothing; ties never swap.
		while(keepGoing)
		{
			keepGoing = false;
			count++;
			int temp;
			
			for (int i = 0; i < (opponent.Length - count); i++) {
				
				if(tempWps[i] < tempWps[i+1])
				{
					temp = tempWps[i];
					tempWps[i] = tempWps[i+1];
					tempWps[i+1] = temp;   
					tempbike=opponent[i];
					opponent[i]=opponent[i+1];
					opponent[i+1]=tempbike;
					keepGoing = true;
				}	
			}
		}

		for (int i = 0; i < opponent.Length; i++) 
		{
			if (opponent[i].name == "Player") 
			{
				UnityEngine.MonoBehaviour.print("......  "+(i+1)+" ... "+opponent[i].name);
			}
		}

	}
}
