using UnityEngine;

public class SliderSenstivityControl : MonoBehaviour {
	
	/// <summary>
	/// Unity creates components itself; keep this constructor free of logic.
	/// </summary>
	public SliderSenstivityControl() {}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
