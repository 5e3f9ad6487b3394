/*
 * Runs the pause, game-over and exit panels. Update pauses on Escape unless the game-over panel is
 * showing, and shows game over on the g key. OnPress branches on the name of the object the script
 * is attached to, so one script serves every button. Pausing stops time, disables RotateCamera and
 * mutes audio, and both resume and no undo all three.
 */
using UnityEngine;
/// <summary>
/// It Handles the gui panals and their visibility flags
/// </summary>
public class menuHandlerScript : MonoBehaviour
{
	public GameObject DialogBoxPanel, PausePanel,GamePlayPanel,GameOverPanel,MainMenuPanel;
	public GameObject gamePlayGui;
	void Start()
	{
		
	}
	void Update()
	{
		if (   Input.GetKeyDown(KeyCode.Escape) && !GameOverPanel.activeInHierarchy)
		{
			Time.timeScale=0;
			PausePanel.SetActive(true);
			GamePlayPanel.SetActive(false);
			Camera.main.GetComponent<RotateCamera>().enabled=false;
			AudioListener.volume=0;
		}

		// show Game Over Condtion...
		if (Input.GetKeyDown("g") )
		{
			GameOverPanel.SetActive(true);
			GamePlayPanel.SetActive(false);		
		}
		
	}
	void OnPress(bool isPressed)
	{
		// Only the press runs a branch, not the release, so each tap acts once.
		if (!isPressed) return;

		if (this.name == "noButton")
		{
			Time.timeScale=1;

			DialogBoxPanel.SetActive(false);	
			Camera.main.GetComponent<RotateCamera>().enabled=true;	
			AudioListener.volume=1;	
			// The no branch restores time and sound first, because the reloaded scene does not
			// reset Time.timeScale or AudioListener.volume.
			Application.LoadLevel(0);
		}
		else if (this.name=="yesButton")
		{
			PlayerPrefs.SetString("Fresh","Yes");
			Application.Quit();
		}
		else if (this.name =="RetryButton")
		{
			PlayerPrefs.SetString("Fresh","No");
			Application.LoadLevel(0);
			// Health.Score is static and Health.Start does not reset it, so without this line the
			// score would carry over into the retried game.
			Health.Score=0;
			Dinohandler.currenLevel=1;
			Dinohandler.dinokilled=false;
			Dinohandler.DinoKilledInlevel=0;
		}
		else if (this.name =="MenuButton")
		{
			PlayerPrefs.SetString("Fresh","Yes");
			GameOverPanel.SetActive(false);
			GamePlayPanel.SetActive(true);
			Application.LoadLevel(0);
		}
		else if (this.name =="ResumeButton")
		{
			Time.timeScale=1;
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(true);
			Camera.main.GetComponent<RotateCamera>().enabled=true;
			AudioListener.volume=1;

		}
		else if (this.name=="PauseButton")
		{
			
			Time.timeScale=0;
			PausePanel.SetActive(true);
			GamePlayPanel.SetActive(false);
			Camera.main.GetComponent<RotateCamera>().enabled=false;
			AudioListener.volume=0;
		}
		else if (this.name=="QuitButton")
		{
			
			PlayerPrefs.SetString("Fresh","Yes");
			Application.LoadLevel(0);
			MainMenuPanel.SetActive(true);
			PausePanel.SetActive(false);
			Time.timeScale=1;
			AudioListener.volume=1;
		}
	}


}
