using UnityEngine;

public class GamePlaySound : MonoBehaviour {


	public AudioClip gamePlaySound;
	// Use this for initialization
	void Start () {
	
		// Plays once at start through the camera source, so the mute setting applies.
		Camera.main.audio.PlayOneShot(gamePlaySound);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
