/*
 * Exposes a dust Transform, assigned in the Inspector, for landing effects.
 */
using UnityEngine;

public class landingEffect : MonoBehaviour 
{
	public Transform dust;	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
