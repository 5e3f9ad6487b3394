/*
 * Keeps the main camera's audio volume in line with the "Volume" preference. A value of 1 mutes
 * the audio, and any other value, 2 by default, plays it at full volume. The SoundOff and SoundOn
 * objects write this preference and swap which toggle object is visible.
 */
using UnityEngine;

public class MusicSetting : MonoBehaviour {
	
	int soundValue;
	
	public GameObject musicOff;
	public GameObject musicOnn;
	
	// Use this for initialization
	void Start () {
		
	   soundValue = PlayerPrefs.GetInt("Volume" , 2);
	   if (soundValue == 1){
	    	Camera.main.audio.volume = 0f;
	   }
	   else{
	     	Camera.main.audio.volume = 1f;
	   }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress (bool isPressed) {
		// Only the press-down half of the event acts, so a release does nothing.
		if(isPressed){
			if(name == "SoundOff"){
				
	    		Camera.main.audio.volume = 0f;
				// soundValue is set only in Start, so this prints the value loaded at startup, not
				// the one just saved.
				print("Value = " + soundValue );
				
				PlayerPrefs.SetInt("Volume" , 1);
					musicOnn.SetActive(true);
					musicOff.SetActive(false);
				
			}else if(name == "SoundOn"){
				
			
		     	Camera.main.audio.volume = 1f;
				PlayerPrefs.SetInt("Volume" , 2);
				print("Value = " + soundValue );
				
				
					musicOff.SetActive(true);
					musicOnn.SetActive(false);
				}
			}
		}
}
