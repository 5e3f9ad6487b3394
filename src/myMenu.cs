/*
 * Drives the main menu from click events. Each button object carries this script, and OnClick
 * branches on the object's own name to toggle panels, cycle weapons, open links, show ads or call
 * the social media handler. Start resets the score. If "Fresh" is "Yes", Start stays on the menu;
 * otherwise it goes straight into play with the camera turned to a fixed heading. The "equip"
 * branch starts a game and sets "Fresh" back to "Yes".
 */
using UnityEngine;

public class myMenu : MonoBehaviour {
	
	public GameObject myMainMenuPanel;
	public GameObject gamePlayPanel;
	public GameObject optionPanelGui;
	public GameObject gun;
	public GameObject OnStartDinos;
	public GameObject GameOverPanel;
	public GameObject DialogBox;
	
	public GameObject helpPanel;
	
	public GameObject GPG;
	public GameObject weaponSelectionPanel;
	
	/// <summary>
	/// gunImages and guns are paired by index, and the next and previous branches always show the
	/// image and the gun at the same index.
	/// </summary>
	public GameObject[] gunImages;
	public GameObject[] guns;
	
	[SerializeField] void Start () {
		ConsoliAds.Instance.LogScreen("Main Menu");
		
		
		Health.Score = 0;
			OnStartDinos.SetActive(false);
		
		
		// With the default "Yes", a first run that has no saved key stays on the main menu.
		if(PlayerPrefs.GetString("Fresh", "Yes") == "Yes"){
			OnStartDinos.SetActive(false);
		}else{
			
			GameOverPanel.SetActive(false);
					OnStartDinos.SetActive(true);
					Camera.main.GetComponent<RotateCamera>().enabled = true;
				gun.animation.Play("Ready");
					myMainMenuPanel.SetActive(false);
					gamePlayPanel.SetActive(true);
					Camera.main.animation.Stop("CameraRotateAnimation");
					// This is the same fixed 70 degree yaw that the equip branch uses after
					// stopping the rotate animation.
					Camera.main.transform.rotation = Quaternion.Euler(0, 70,0);
		}
		
		
		gun =  GameObject.FindGameObjectWithTag("gun");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void gunAnimationEnd(){
	}
	
	void OnClick(){
		
		
		if(name == "playButton"){
			
			
				guns[2].SetActive(true);
			weaponSelectionPanel.SetActive(true);
			myMainMenuPanel.SetActive(false);
			
		}else if(name == "optionsButton"){
			print("Button Options");
			
			// The BackButton branch turns this rotation back on.
			Camera.main.GetComponent<RotateCamera>().enabled = false;
			
			myMainMenuPanel.SetActive(false);
			optionPanelGui.SetActive(true);
		}
		else if(name == "helpButton"){
			optionPanelGui.SetActive(false);
			
			
			helpPanel.SetActive(true);
			
		}else if(name == "helpBack"){
			
			optionPanelGui.SetActive(true);
			helpPanel.SetActive(false);
			
		}
		
		else if(name == "exitButton"){
			DialogBox.SetActive(true);
			
			// GameObject.Find returns only active objects, so these lookups depend on the buttons
			// still being shown when the exit dialog opens.
			GameObject.Find("playButton").SetActive(false);
			GameObject.Find("optionsButton").SetActive(false);
			GameObject.Find("loginButton").SetActive(false);
			
			GPG.SetActive(false);
			GameObject.Find("ShareButton").SetActive(false);
			DialogBox.SetActive(true);
			
			ConsoliAds.Instance.ShowAd(1);
			
		}else if(name == "ShareButton"){
			
			GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().shareTOFB();
		}
		else if(name == "loginButton"){
			Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}
		else if(name == "leaderBoard"){
			
			GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().showMyLeaderBoard();
		
		}else if(name == "Achivements"){
			
			GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().showMyAchivements();
			
		}
			else if(name == "BackButton"){
			
					animation.Play("buttonpressedAnimation");
					Camera.main.GetComponent<RotateCamera>().enabled = true;
					myMainMenuPanel.SetActive(true);
					optionPanelGui.SetActive(false);
			
		}else if(name == "next"){
			
			// FindGameObjectWithTag returns one active object with the tag, so only the currently
			// shown image and gun are expected to carry these tags.
			GameObject current = GameObject.FindGameObjectWithTag("gunImage");
			GameObject currentGun = GameObject.FindGameObjectWithTag("gun");
			
			
			current.SetActive(false);
			currentGun.SetActive(false);
				
			// Next cycles by image name: shotgun shows index 1, ak47 shows index 2, and sniper
			// shows index 0. Any other name leaves both image and gun hidden.
			if(current.name == "shotgunImage"){
				
				gunImages[1].SetActive(true);
				guns[1].SetActive(true);
				
				
				
			}else if(current.name == "ak47Image"){
				current.SetActive(false);
				
				gunImages[2].SetActive(true);
				guns[2].SetActive(true);
			}
			else if(current.name == "sniperImage"){
				current.SetActive(false);
				
				gunImages[0].SetActive(true);
				guns[0].SetActive(true);
			}
			
		}else if(name == "previous"){
			
			GameObject current = GameObject.FindGameObjectWithTag("gunImage");
			GameObject currentGun = GameObject.FindGameObjectWithTag("gun");
		
			
			current.SetActive(false);
			currentGun.SetActive(false);
			
			// Previous uses the opposite mapping: shotgun shows index 2, ak47 shows index 0, and
			// sniper shows index 1.
			if(current.name == "shotgunImage"){
				
				gunImages[2].SetActive(true);
				guns[2].SetActive(true);
				
				
				
				
			}else if(current.name == "ak47Image"){
				current.SetActive(false);
				
				gunImages[0].SetActive(true);
				guns[0].SetActive(true);
			}
			else if(current.name == "sniperImage"){
				current.SetActive(false);
				
				gunImages[1].SetActive(true);
				guns[1].SetActive(true);
			}
		
		}
		else if(name == "equip"){
			
			ConsoliAds.Instance.ShowAd(1);
			
			
			// After this, Start on the next load stays on the menu and does not jump into play.
			PlayerPrefs.SetString("Fresh", "Yes");
			OnStartDinos.SetActive(true);
			GameOverPanel.SetActive(false);
				Camera.main.GetComponent<RotateCamera>().enabled = true;
			
			
				myMainMenuPanel.SetActive(false);
				gamePlayPanel.SetActive(true);
			
			
				Camera.main.animation.Stop("CameraRotateAnimation");
			
				Camera.main.transform.rotation = Quaternion.Euler(0, 70,0);
			
			
			
			GameObject gunNew = GameObject.FindGameObjectWithTag("gun");
			// The animated model must be a child named after the active gun plus "_Anim",
			// otherwise FindChild finds nothing to animate.
			GameObject mannew = gunNew.transform.FindChild(gunNew.name + "_Anim").gameObject;
					
	    	mannew.animation.Play("Ready");
			
			
			GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().unlockAchivements(1);

				
			// The weapon selection panel closes only after the game panel, camera and gun
			// animation are set up.
			weaponSelectionPanel.SetActive(false);
		}
		
		else if(name == "PrivacyBtn"){
			
			Application.OpenURL("http://www.selrorio.example/privacy-policy.php");
			
		}else if(name == "Rate us"){
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.selrorio.Dino.Hunter.Forest.Game");
			
		}
	}
	
	 
}
