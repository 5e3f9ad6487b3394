using UnityEngine;

public class GameOverSound : MonoBehaviour {

	public AudioClip gameOverSound;
	// Use this for initialization
	void Start () {
	
		// Plays once at start through the camera source, so the mute setting applies.
		Camera.main.audio.PlayOneShot(gameOverSound);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
