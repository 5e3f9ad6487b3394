using UnityEngine;

public class FixedScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Stops camera rotation when this object starts; nothing here turns it back on.
		Camera.main.GetComponent<RotateCamera>().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
