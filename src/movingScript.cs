using UnityEngine;

/// <summary>
/// Holds no behaviour; the field is never assigned.
/// </summary>
public class movingScript : MonoBehaviour {
	private GameObject tar;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
