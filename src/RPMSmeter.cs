/*
 * Draws texture in rect, rotated by angle around a pivot at the object's local x and y, then
 * restores the GUI matrix. It recomputes that pivot on every GUI pass while running in the editor.
 */
using UnityEngine;

public class RPMSmeter : MonoBehaviour {

	public Texture2D texture;
	public float angle;
	Rect rect;
	Vector2 pivot;
	public Vector2 size = new Vector2(128, 128);
	Vector2 pos = new Vector2(0, 0);



	// Use this for initialization
	void Start () {
		UpdateSettings ();
	}

	void UpdateSettings()
	{
		pos = new Vector2 (transform.localPosition.x, transform.localPosition.y);
		// Centres the rect on pos: a size of 128 at (200, 100) starts at (136, 36), so the pivot
		// is (200, 100).
		rect = new Rect (pos.x - size.x*0.5f, pos.y - size.y*0.5f, size.x, size.y);
		pivot = new Vector2 (rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}

	void OnGUI()
	{
		if (Application.isEditor)
			UpdateSettings ();

		Matrix4x4 matrixBackup = GUI.matrix;
		GUIUtility.RotateAroundPivot (angle, pivot);
		GUI.DrawTexture (rect, texture);
		GUI.matrix = matrixBackup;
	
	}
}
