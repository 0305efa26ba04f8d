/*
 * Starts the attached AudioSource when the object starts, then calls Play again with a delay of
 * 44100 samples.
 */
using UnityEngine;

public class AudioScriping : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioSource As= GetComponent<AudioSource>();
		As.Play();
		As.Play(44100);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
