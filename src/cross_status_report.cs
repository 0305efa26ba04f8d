/*
 * Holds three UI Text fields, and set_param writes its three strings into them in argument order.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cross_Status_report : MonoBehaviour
{

	public Text crossed_by, cross_this, distt;
	void Start ()
	{
	
	}

	void Update ()
	{
	
	}

	public void set_param (string crosed_by, string cros_this, string distance)
	{
		crossed_by.text = crosed_by;
		cross_this.text = cros_this;
		distt.text = distance;
	}
}
