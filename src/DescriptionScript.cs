/*
 * Shows the description of one of five jobs at a time. DespFun1 to DespFun5 each activate the
 * matching job panel, deactivate the other four and hide selObj. After any call exactly one panel
 * is visible, and selObj stays hidden until something else shows it.
 */
using UnityEngine;

public class DescriptionScript : MonoBehaviour {
	
	public GameObject job1;
	public GameObject job2;
	public GameObject job3;
	public GameObject job4;
	public GameObject job5;
	/// <summary>
	/// Hidden by every DespFun method; nothing here shows it again.
	/// </summary>
	public GameObject selObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void DespFun1()
	{
		job1.SetActive(true);
		job2.SetActive(false);
		job3.SetActive(false);
		job4.SetActive(false);
		job5.SetActive(false);
		selObj.SetActive(false);
	}
	
	public void DespFun2()
	{
		job1.SetActive(false);
		job2.SetActive(true);
		job3.SetActive(false);
		job4.SetActive(false);
		job5.SetActive(false);
		selObj.SetActive(false);
	}
	
		public void DespFun3()
	{
		job1.SetActive(false);
		job2.SetActive(false);
		job3.SetActive(true);
		job4.SetActive(false);
		job5.SetActive(false);
		selObj.SetActive(false);
	}
	
	public void DespFun4()
	{
		job1.SetActive(false);
		job2.SetActive(false);
		job3.SetActive(false);
		job4.SetActive(true);
		job5.SetActive(false);
		selObj.SetActive(false);
	}
		public void DespFun5()
	{
		job1.SetActive(false);
		job2.SetActive(false);
		job3.SetActive(false);
		job4.SetActive(false);
		job5.SetActive(true);
		selObj.SetActive(false);
	}
	
}
