using UnityEngine;

public class rotate_tyre : MonoBehaviour {
	public float speed;
	private RectTransform rt;
	// Use this for initialization
	void Start () {
		rt = this.gameObject.GetComponent<RectTransform> ();
	}
	
	// Update is called once per frame
	void Update () {
		rt.Rotate (0f, 0f, speed * Time.deltaTime);
	}
}
