using UnityEngine;
using UnityEngine.UI;
public class heart_beat : MonoBehaviour {

	Image i;
	float val,alpha;
	Color c;
	// Use this for initialization
	void Start () {
		i = gameObject.GetComponent<Image> ();
		c = i.color;
		val = 1f;
		alpha = 0f;
	}

	// Update is called once per frame
	void Update () {
		c = i.color;
		if (c.a>1f)
			val = -1f;
		else if (c.a<0f)
			val = 1f;

		alpha+= val * Time.deltaTime;

		i.color =new Color(1f,1f,1f,alpha);
		
	}
}
