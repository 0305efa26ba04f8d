/*
 * Runs the paint store for the showcase vehicle. Seven Truck methods each put one material from
 * changeMat on this object's renderer and reset the arrow, lock, buy and RRVel objects. The static
 * flags mat1 to mat7 record which paint is on show. Unlock states live in the ints mat11 to mat66,
 * loaded from PlayerPrefs in Start, and decide whether a previewed paint shows its lock and buy
 * button. The Selectionfun methods spend the shared MissionConrol.count balance, save it and the
 * unlock, then load LevelsScene. If coins are short they open dialogBox instead, and Ok1 closes
 * it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using  UnityEngine.Advertisements;

public class SlectionInStore : MonoBehaviour {

	/// <summary>
	/// Indexed 0 to 6 by Truck1 through Truck7, so it needs at least seven materials; index 0 is
	/// the paint Truck1 shows with no lock at all.
	/// </summary>
	public Material[] changeMat;
	/// <summary>
	/// Each Truck method leaves exactly one of r1 to r7 active: Truck1 keeps r2, Truck2 keeps r3,
	/// and so on up to Truck6 keeping r7, while Truck7 wraps back to r1.
	/// </summary>
	public GameObject r1Button;
	public GameObject r2Button;
	public GameObject r3Button;
	public GameObject r4Button;
	public GameObject r5Button;
	public GameObject r6Button;
	public GameObject r7Button;


	/// <summary>
	/// Each Truck method also leaves exactly one of these active: Truck1 l3, Truck2 l1, Truck3 l8,
	/// Truck4 l7, Truck5 l6, Truck6 l5, Truck7 l4.
	/// </summary>
	public GameObject l1Button;
	public GameObject l3Button;
	public GameObject l4Button;
	public GameObject l5Button;
	public GameObject l6Button;
	public GameObject l7Button;
	public GameObject l8Button;

	/// <summary>
	/// Each Truck method sets its own flag true (mat1 for Truck1 and so on) and all the others
	/// false, and Start resets to mat1. Being static, they are shared by every instance and survive
	/// this object.
	/// </summary>
	public static bool mat1;
	public static bool mat2;
	public static bool mat3;
	public static bool mat4;
	public static bool mat5;
	public static bool mat6;
	public static bool mat7;


	/// <summary>
	/// Swapped by the Selectionfun methods: while the first paint is not on show, text1 is hidden
	/// and sel1 is shown.
	/// </summary>
	public GameObject text1;
	public GameObject sel1;
	/// <summary>
	/// lock1 to lock6 belong to the paints shown by Truck2 to Truck7, and Truck1 hides them all;
	/// lock7 is only ever set inactive.
	/// </summary>
	public GameObject lock1;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;


	/// <summary>
	/// Saved unlock flags, 1 once bought. mat11 goes with Truck2's paint, and so on up to mat66
	/// with Truck7's. The Truck methods test only 0 and 1, so any other stored value leaves that
	/// paint's lock and buy objects as they were.
	/// </summary>
	public int mat11;
	public int mat22;
	public int mat33;
	public int mat44;
	public int mat55;
	public int mat66;
	public int mat77;



	/// <summary>
	/// Purchase buttons paired with lock1 to lock7; a pair is shown only while its mat int is 0.
	/// </summary>
	public GameObject buy1;
	public GameObject buy2;
	public GameObject buy3;
	public GameObject buy4;
	public GameObject buy5;
	public GameObject buy6;
	public GameObject buy7;

	/// <summary>
	/// After each Truck method exactly one of these is active, RRVel1 for Truck1 through RRVel7 for
	/// Truck7; RRVel8 is always turned off.
	/// </summary>
	public GameObject RRVel1;
	public GameObject RRVel2;
	public GameObject RRVel3;
	public GameObject RRVel4;
	public GameObject RRVel5;
	public GameObject RRVel6;
	public GameObject RRVel7;
	public GameObject RRVel8;

	MissionConrol countvel;


	/// <summary>
	/// Opened when a Selectionfun call finds too few coins, and closed again by Ok1.
	/// </summary>
	public GameObject dialogBox;
	public GameObject ok1;
	public GameObject continue1;
	/// <summary>
	/// Shows the coin balance, written once in Start from the static MissionConrol.count.
	/// </summary>
	public UnityEngine.UI.Text text2;

	void Start () 
	{
		MissionConrol.count = PlayerPrefs.GetFloat("count");
		MissionConrol.level2 = PlayerPrefs.GetInt ("level2");
		MissionConrol.level3 = PlayerPrefs.GetInt ("level3");
		MissionConrol.level4 = PlayerPrefs.GetInt ("level4");
		MissionConrol.level5 = PlayerPrefs.GetInt ("level5");
		
		// PlayerPrefs.GetInt returns 0 for a key never written, so on a first run every paid paint
		// starts locked.
		mat11  = PlayerPrefs.GetInt ("mat11");
		mat22  = PlayerPrefs.GetInt ("mat22");
		mat33  = PlayerPrefs.GetInt ("mat33");
		mat44  = PlayerPrefs.GetInt ("mat44");
		mat55  = PlayerPrefs.GetInt ("mat55");
		mat66  = PlayerPrefs.GetInt ("mat66");

		// Start only resets the selection flags to the first paint; the renderer's material and
		// the button states keep whatever the scene set up.
		mat1 = true;
		mat2 = false;
		mat3 = false;
		mat4 = false;
		mat5 = false;
		mat6 = false;
		mat7 = false;
		countvel = new MissionConrol ();
		text2.text = MissionConrol.count.ToString ();
	}
	void Update () {

	}

	/// <summary>
	/// Leaves the store for LevelsScene without spending anything.
	/// </summary>
	public void SelectionDialogue()
	{

		Application.LoadLevel("LevelsScene");
	}

	/// <summary>
	/// Buys the paint that Truck2 previews, gated by mat11, for 300 coins. Example: with a count of
	/// 450 the test passes, count drops to 150 and is saved, and mat11 is saved as 1, so Truck2
	/// hides lock1 and buy1 from then on. With a count of 250 nothing is spent and dialogBox opens.
	/// </summary>
	public void Selectionfun1()
	{
		
		// This runs whether or not the purchase succeeds: whenever a paint other than the first is
		// on display, text1 is hidden and sel1 shown.
		if(!mat1)
		{
			text1.SetActive (false);
			sel1.SetActive (true);

		}

		if (MissionConrol.count >= 300)
		{
			
			mat2 = true;
			MissionConrol.count -= 300;

			// The balance is stored as a float under "count" and saved with its own Save call,
			// before the unlock flag is written.
			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat11 = 1;	
			PlayerPrefs.SetInt ("mat11",mat11);
			PlayerPrefs.Save ();

		}
		else
		{
			dialogBox.SetActive (true);

		}
	}
	/// <summary>
	/// Same flow as Selectionfun1 at 500 coins; it unlocks mat22, which gates lock2 and buy2 in
	/// Truck3. Prices rise by 200 per paint, from 300 up to 1300.
	/// </summary>
	public void Selectionfun2()
	{
		if(!mat1 )
		{
			text1.SetActive (false);
			sel1.SetActive (true);

		}

		if (MissionConrol.count >= 500)
		{
			mat3 = true;
			MissionConrol.count -= 500;

			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat22 = 1;	
			PlayerPrefs.SetInt ("mat22",mat22);
			PlayerPrefs.Save ();



		}
		else
		{
			dialogBox.SetActive (true);
		}
	}
	/// <summary>
	/// Same flow at 700 coins, unlocking mat33 for Truck4's paint.
	/// </summary>
	public void Selectionfun3()
	{
		if(!mat1 )
		{
			text1.SetActive (false);
			sel1.SetActive (true);
		
		}

		if (MissionConrol.count >= 700)
		{
			mat4 = true;
			MissionConrol.count -= 700;

			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat33 = 1;	
			PlayerPrefs.SetInt ("mat33",mat33);
			PlayerPrefs.Save ();

		}
		else
		{
			dialogBox.SetActive (true);

		}
	}
	/// <summary>
	/// Same flow at 900 coins, unlocking mat44 for Truck5's paint.
	/// </summary>
	public void Selectionfun4()
	{
		if(!mat1)
		{
			text1.SetActive (false);
			sel1.SetActive (true);
			
		}

		if (MissionConrol.count >= 900)
		{
			mat5 = true;
			MissionConrol.count -= 900;

			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat44 = 1;	
			PlayerPrefs.SetInt ("mat44",mat44);
			PlayerPrefs.Save ();

		}
		else
		{
			dialogBox.SetActive (true);

		}
	}
	/// <summary>
	/// Same flow at 1100 coins, unlocking mat55 for Truck6's paint.
	/// </summary>
	public void Selectionfun5()
	{
		if(!mat1 )
		{
			text1.SetActive (false);
			sel1.SetActive (true);
			
		}

		if (MissionConrol.count >= 1100)
		{
			mat6 = true;
			MissionConrol.count -= 1100;

			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat55 = 1;	
			PlayerPrefs.SetInt ("mat55",mat55);
			PlayerPrefs.Save ();

		}
		else
		{
			dialogBox.SetActive (true);

		}
	}
	/// <summary>
	/// Same flow at 1300 coins, unlocking mat66 for Truck7's paint.
	/// </summary>
	public void Selectionfun6()
	{
		if(!mat1 )
		{
			text1.SetActive (false);
			sel1.SetActive (true);
			
		}

		if (MissionConrol.count >= 1300)
		{
			mat7 = true;
			MissionConrol.count -= 1300;

			PlayerPrefs.SetFloat ("count",MissionConrol.count);
			PlayerPrefs.Save ();
			Application.LoadLevel("LevelsScene");

			mat66 = 1;	
			PlayerPrefs.SetInt ("mat66",mat66);
			PlayerPrefs.Save ();

		}
		else
		{
			dialogBox.SetActive (true);

		}
	}

	/// <summary>
	/// Shows changeMat[0], which needs no unlock, so every lock and buy object is hidden whatever
	/// the saved flags hold.
	/// </summary>
	public void Truck1()
	{
		transform.GetComponent<Renderer>().material = changeMat [0];

		r1Button.SetActive (false);
		r2Button.SetActive (true);
		r3Button.SetActive (false);
		r4Button.SetActive (false);
		r5Button.SetActive (false);
		r6Button.SetActive (false);
		r7Button.SetActive (false);

		l1Button.SetActive (false);
		l3Button.SetActive (true);
		l4Button.SetActive (false);
		l5Button.SetActive (false);
		l6Button.SetActive (false);
		l7Button.SetActive (false);
		l8Button.SetActive (false);

		lock1.SetActive (false);
		lock2.SetActive (false);
		lock3.SetActive (false);
		lock4.SetActive (false);
		lock5.SetActive (false);
		lock6.SetActive (false);
		lock7.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		buy3.SetActive (false);
		buy4.SetActive (false);
		buy5.SetActive (false);
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(true);
		RRVel2.SetActive(false);
		RRVel3.SetActive(false);
		RRVel4.SetActive(false);
		RRVel5.SetActive(false);
		RRVel6.SetActive(false);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = true;
		mat2 = false;
		mat3 = false;
		mat4 = false;
		mat5 = false;
		mat6 = false;
		mat7 = false;
	 }

	/// <summary>
	/// Previews changeMat[1]. lock1 and buy1 appear only while mat11 is 0, so an unbought paint can
	/// still be viewed but offers its buy button. Example: on a fresh save mat11 is 0 and both
	/// appear; after Selectionfun1 stores 1, both stay hidden.
	/// </summary>
	public void Truck2()
	{
		transform.GetComponent<Renderer>().material = changeMat [1];

		r1Button.SetActive (false);
		r2Button.SetActive (false);
		r3Button.SetActive (true);
		r4Button.SetActive (false);
		r5Button.SetActive (false);
		r6Button.SetActive (false);
		r7Button.SetActive (false);

		l1Button.SetActive (true);
		l3Button.SetActive (false);
		l4Button.SetActive (false);
		l5Button.SetActive (false);
		l6Button.SetActive (false);
		l7Button.SetActive (false);
		l8Button.SetActive (false);

		// These are two separate tests rather than if/else, so a value other than 0 or 1 matches
		// neither and leaves lock1 untouched.
		if (mat11 == 0) 
		{
			lock1.SetActive (true);
		}
		if (mat11 == 1) 
		{
			lock1.SetActive (false);
		}
		lock2.SetActive (false);
		lock3.SetActive (false);
		lock4.SetActive (false);
		lock5.SetActive (false);
		lock6.SetActive (false);
		lock7.SetActive (false);

		if (mat11 == 0) 
		{
			buy1.SetActive (true);
		}
		if (mat11 == 1) 
		{
			buy1.SetActive (false);
		}
		buy2.SetActive (false);
		buy3.SetActive (false);
		buy4.SetActive (false);
		buy5.SetActive (false);
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(true);
		RRVel3.SetActive(false);
		RRVel4.SetActive(false);
		RRVel5.SetActive(false);
		RRVel6.SetActive(false);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2 = true;
		mat3 = false;
		mat4 = false;
		mat5 = false;
		mat6 = false;
		mat7 = false;
	}



	public void truck2purchasing()
	{
	}

	/// <summary>
	/// Same pattern with changeMat[2]; mat22 decides lock2 and buy2.
	/// </summary>
	public void Truck3()
	{
		transform.GetComponent<Renderer>().material = changeMat [2];

		r1Button.SetActive (false);
		r2Button.SetActive (false);
		r3Button.SetActive (false);
		r4Button.SetActive (true);
		r5Button.SetActive (false);
		r6Button.SetActive (false);
		r7Button.SetActive (false);

		l1Button.SetActive (false);
		l3Button.SetActive (false);
		l4Button.SetActive (false);
		l5Button.SetActive (false);
		l6Button.SetActive (false);
		l7Button.SetActive (false);
		l8Button.SetActive (true);

		lock1.SetActive (false);
		if (mat22 == 0) 
		{
			lock2.SetActive (true);
		}
		if (mat22 == 1) 
		{
			lock2.SetActive (false);
		}
		lock3.SetActive (false);
		lock4.SetActive (false);
		lock5.SetActive (false);
		lock6.SetActive (false);
		lock7.SetActive (false);

		buy1.SetActive (false);
		if (mat22 == 0) 
		{
			buy2.SetActive (true);
		}
		if (mat22 == 1) 
		{
			buy2.SetActive (false);
		}
		buy3.SetActive (false);
		buy4.SetActive (false);
		buy5.SetActive (false);
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(false);
		RRVel3.SetActive(true);
		RRVel4.SetActive(false);
		RRVel5.SetActive(false);
		RRVel6.SetActive(false);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2 = false;
		mat3 = true;
		mat4 = false;
		mat5 = false;
		mat6 = false;
		mat7 = false;
	}


	
	public void truck3purchasing()
	{
	}

	/// <summary>
	/// Same pattern with changeMat[3]; mat33 decides lock3 and buy3.
	/// </summary>
	public void Truck4()
	{
		transform.GetComponent<Renderer>().material = changeMat [3];

		r1Button.SetActive (false);
		r2Button.SetActive (false);
		r3Button.SetActive (false);
		r4Button.SetActive (false);
		r5Button.SetActive (true);
		r6Button.SetActive (false);
		r7Button.SetActive (false);

		l1Button.SetActive (false);
		l3Button.SetActive (false);
		l4Button.SetActive (false);
		l5Button.SetActive (false);
		l6Button.SetActive (false);
		l7Button.SetActive (true);
		l8Button.SetActive (false);

		lock1.SetActive (false);
		lock2.SetActive (false);
		if (mat33 == 0) 
		{
			lock3.SetActive (true);
		}
		if (mat33 == 1) 
		{
			lock3.SetActive (false);
		}
		lock4.SetActive (false);
		lock5.SetActive (false);
		lock6.SetActive (false);
		lock7.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		if (mat33 == 0) 
		{
			buy3.SetActive (true);

		}
		if (mat33 == 1) 
		{
			buy3.SetActive (false);
		}
		buy4.SetActive (false);
		buy5.SetActive (false);
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(false);
		RRVel3.SetActive(false);
		RRVel4.SetActive(true);
		RRVel5.SetActive(false);
		RRVel6.SetActive(false);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2 = false;
		mat3 = false;
		mat4 = true;
		mat5 = false;
		mat6 = false;
		mat7 = false;
	}



	public void truck4purchasing()
	{
	}

	/// <summary>
	/// Same pattern with changeMat[4]; mat44 decides lock4 and buy4.
	/// </summary>
	public void Truck5()
	{
		transform.GetComponent<Renderer>().material = changeMat [4];

		r1Button.SetActive (false);
		r2Button.SetActive (false);
		r3Button.SetActive (false);
		r4Button.SetActive (false);
		r5Button.SetActive (false);
		r6Button.SetActive (true);
		r7Button.SetActive (false);

		l1Button.SetActive (false);
		l3Button.SetActive (false);
		l4Button.SetActive (false);
		l5Button.SetActive (false);
		l6Button.SetActive (true);
		l7Button.SetActive (false);
		l8Button.SetActive (false);

		lock1.SetActive (false);
		lock2.SetActive (false);
		lock3.SetActive (false);
		if (mat44 == 0) 
		{
			lock4.SetActive (true);
		}
		if (mat44 == 1) 
		{
			lock4.SetActive (false);
		}
		lock5.SetActive (false);
		lock6.SetActive (false);
		lock7.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		buy3.SetActive (false);
		if (mat44 == 0) 
		{
			buy4.SetActive (true);
		}
		if (mat44 == 1) 
		{
			buy4.SetActive (false);
		}
		buy5.SetActive (false);
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(false);
		RRVel3.SetActive(false);
		RRVel4.SetActive(false);
		RRVel5.SetActive(true);
		RRVel6.SetActive(false);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2 = false;
		mat3 = false;
		mat4 = false;
		mat5 = true;
		mat6 = false;
		mat7 = false;
	}



	public void truck5purchasing()
	{
	}

	/// <summary>
	/// Same pattern with changeMat[5]; mat55 decides lock5 and buy5.
	/// </summary>
	public void Truck6()
	{
		transform.GetComponent<Renderer>().material = changeMat [5];

		r1Button.SetActive (false);
		r2Button.SetActive (false);
		r3Button.SetActive (false);
		r4Button.SetActive (false);
		r5Button.SetActive (false);
		r6Button.SetActive (false);
		r7Button.SetActive (true);

		l1Button.SetActive (false);
		l3Button.SetActive (false);
		l4Button.SetActive (false);
		l5Button.SetActive (true);
		l6Button.SetActive (false);
		l7Button.SetActive (false);
		l8Button.SetActive (false);

		lock1.SetActive (false);
		lock2.SetActive (false);
		lock3.SetActive (false);
		lock4.SetActive (false);
		if (mat55 == 0) 
		{
			lock5.SetActive (true);
		}
		if (mat55 == 1) 
		{
			lock5.SetActive (false);
		}
		lock6.SetActive (false);
		lock7.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		buy3.SetActive (false);
		buy4.SetActive (false);
		if (mat55 == 0) 
		{
			buy5.SetActive (true);
		}
		if (mat55 == 1) 
		{
			buy5.SetActive (false);
		}
		buy6.SetActive (false);
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(false);
		RRVel3.SetActive(false);
		RRVel4.SetActive(false);
		RRVel5.SetActive(false);
		RRVel6.SetActive(true);
		RRVel7.SetActive(false);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2 = false;
		mat3 = false;
		mat4 = false;
		mat5 = false;
		mat6 = true;
		mat7 = false;
	}



	public void truck6purchasing()
	{
	}

	/// <summary>
	/// Same pattern with changeMat[6]; mat66 decides lock6 and buy6, and r1Button is the one left
	/// active, so the r set wraps back to the start.
	/// </summary>
	public void Truck7()
	{
		transform.GetComponent<Renderer>().material = changeMat [6];

		r1Button.SetActive (true);
		r2Button.SetActive (false);
		r3Button.SetActive (false);
		r4Button.SetActive (false);
		r5Button.SetActive (false);
		r6Button.SetActive (false);
		r7Button.SetActive (false);

		l1Button.SetActive (false);
		l3Button.SetActive (false);
		l4Button.SetActive (true);
		l5Button.SetActive (false);
		l6Button.SetActive (false);
		l7Button.SetActive (false);
		l8Button.SetActive (false);

		lock1.SetActive (false);
		lock2.SetActive (false);
		lock3.SetActive (false);
		lock4.SetActive (false);
		lock5.SetActive (false);
		if (mat66 == 0) 
		{
			lock6.SetActive (true);
		}
		if (mat66 == 1) 
		{
			lock6.SetActive (false);
		}
		lock7.SetActive (false);

		buy1.SetActive (false);
		buy2.SetActive (false);
		buy3.SetActive (false);
		buy4.SetActive (false);
		buy5.SetActive (false);
		if (mat66 == 0) 
		{
			buy6.SetActive (true);
		}

		if (mat66 == 1) 
		{
			buy6.SetActive (false);
		}
		buy7.SetActive (false);

		RRVel1.SetActive(false);
		RRVel2.SetActive(false);
		RRVel3.SetActive(false);
		RRVel4.SetActive(false);
		RRVel5.SetActive(false);
		RRVel6.SetActive(false);
		RRVel7.SetActive(true);
		RRVel8.SetActive(false);

		mat1 = false;
		mat2= false;
		mat3 = false;
		mat4 = false;
		mat5 = false;
		mat6 = false;
		mat7 = true;
	}



	public void truck7purchasing()
	{
	}
	public void truck8purchasing()
	{

	}

	/// <summary>
	/// Closes the not-enough-coins dialog opened by the Selectionfun methods.
	/// </summary>
	public void Ok1(){
		dialogBox.SetActive (false);
	}
}
