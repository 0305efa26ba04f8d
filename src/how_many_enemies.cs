/*
 * Decides how many opponents race, then turns on that many randomly chosen opponent path objects
 * and their stands, skipping slots flagged eliminated in knock_out_markers. In knockout mode the
 * static knock_out_opponents_now drops by one each time Start runs, so each knockout race has one
 * fewer opponent. knock_out_markers.reset puts it back to 12 and clears the eleven flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class how_many_enemies : MonoBehaviour {

	public GameObject[] homove_obj, stand;
	public int enemy_count;
	
	/// <summary>
	/// Static, so it keeps its value between races and is restored only by knock_out_markers.reset.
	/// </summary>
	public static int knock_out_opponents_now = 12;
	
	public Text total_oppoenets_in_ui;
	
	 void Start () {
        
		if(PlayerPrefs.GetInt("Knock_out", 0) == 1){
			// Example: the first knockout race gets 11 opponents and the next gets 10.
			knock_out_opponents_now --;
			enemy_count = knock_out_opponents_now;
		}else{
			// If neither mode flag is 1, enemy_count keeps its Inspector value.
			if(PlayerPrefs.GetInt("Race", 0) == 1){
				enemy_count = PlayerPrefs.GetInt("Opponents", 0);
			}
		}
		
		// Shows the rider total including the player, for example " / 12" for 11 opponents.
		total_oppoenets_in_ui.text = " / " + (enemy_count + 1);
		
		for(int i = 0; i < enemy_count; i ++){
			// A pick that is eliminated or already active is retried through i--. The loop ends
			// only if homove_obj has at least enemy_count entries that are neither.
			int rand = Random.Range(0, homove_obj.Length);
			
			if(!knock_out_markers.get_flag_At(rand)){
				if(homove_obj[rand].activeInHierarchy == false){
					homove_obj[rand].SetActive(true);
					stand[rand].SetActive(true);
				}else
					i --;
			}else
				i --;
		}
	}

	void Update () {
	}
}

// knock_out_markers
public static class knock_out_markers {
    /// <summary>
    /// One flag per opponent slot 0 to 10, written by set_eliminated_bike and read by get_flag_At.
    /// </summary>
    static bool eliminate_0, eliminate_1, eliminate_2,
        eliminate_3, eliminate_4, eliminate_5, eliminate_6,
        eliminate_7, eliminate_8, eliminate_9, eliminate_10;

    /// <summary>
    /// A number outside 0 to 10 sets no flag.
    /// </summary>
    public static void set_eliminated_bike(int num) {
        if (num == 0){
			eliminate_0 = true;
        }
        if (num == 1){
			eliminate_1 = true;
        }else if (num == 2){
			eliminate_2 = true;
        }else if (num == 3){
			eliminate_3 = true;
        }else if (num == 4){
			eliminate_4 = true;
        }else if (num == 5){
			eliminate_5 = true;
        }else if (num == 6){
			eliminate_6 = true;
        }else if (num == 7){
			eliminate_7 = true;
        }else if (num == 8){
			eliminate_8 = true;
        }else if (num == 9){
			eliminate_9 = true;
        }else if (num == 10){
			eliminate_10 = true;
        }
	}

    /// <summary>
    /// Any number other than 0 to 9, including negative ones, returns eliminate_10.
    /// </summary>
    public static bool get_flag_At(int num) {
        if (num == 0){
			return eliminate_0;
        }
        if (num == 1){
			return eliminate_1;
        }else if (num == 2){
			return eliminate_2;
        }else if (num == 3){
			return eliminate_3;
        }else if (num == 4){
			return eliminate_4;
        }else if (num == 5){
			return eliminate_5;
        }else if (num == 6){
			return eliminate_6;
        }else if (num == 7){
			return eliminate_7;
        }else if (num == 8){
			return eliminate_8;
        }else if (num == 9){
			return eliminate_9;
        }

        return eliminate_10;
	}

    public static void reset() {
        how_many_enemies.knock_out_opponents_now = 12;
        eliminate_0 = false;
        eliminate_1 = false;
        eliminate_2 = false;
        eliminate_3 = false;
        eliminate_4 = false;
        eliminate_5 = false;
        eliminate_6 = false;
        eliminate_7 = false;
        eliminate_8 = false;
        eliminate_9 = false;
        eliminate_10 = false;
    }
}
