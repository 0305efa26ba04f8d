/*
 * Loads "Scenes 4" in the background and, until it is done, grows filling by 2.5/waitTime1 per
 * second (0.0625 at 40, full in 16 s), going by time rather than load progress.
 */
using UnityEngine;
using UnityEngine.UI;


public class LoadingScript5 : MonoBehaviour
{
	
	public Image filling;

	private AsyncOperation async;

	public  float waitTime1=40;
	// Use this for initialization
	void Start () 
	{
		
		
			
		async =   Application.LoadLevelAsync("Scenes 4");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!async.isDone){
		filling.fillAmount+=(2.5f/waitTime1)*Time.deltaTime;
		}
		
	}
}
