using UnityEngine;

public class SplashLoadScene : MonoBehaviour {
	public float loadTimer;
	public string SceneName;
	public GameObject faderBlackGO;
	// Use this for initialization
	void Start () {
		Invoke ("LoadSceneAfter", loadTimer);
		Invoke ("StartFadeIn", loadTimer - 1);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void StartFadeIn(){
		faderBlackGO.SetActive (true);
	}
	void LoadSceneAfter (){
		Application.LoadLevel(SceneName);
	}
}
