using UnityEngine;

public class ImageButton : MonoBehaviour {
	
	/// <summary>
	/// Unity creates components itself; keep this constructor free of logic.
	/// </summary>
	public ImageButton() {}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
