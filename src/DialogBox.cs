using UnityEngine;

/// <summary>
/// This script implements a Dailog Box , to Exit the Game.
/// </summary>
public class DialogBox : MonoBehaviour 
{

	[SerializeField]
	private Texture2D _DialogBoxBackGround,_OkButton,_CancelButton,_LableButton;
	private bool showPopUp;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Freezes time and camera drag until Cancel restores them.
			showPopUp=true;
			Time.timeScale=0;
			Camera.main.GetComponent<RotateCamera>().enabled=false;

		}
	}

	void OnGUI()
	{
		
		if (showPopUp == true)
		{

			// Window is 300 wide, centred horizontally, drawn every GUI pass while the flag is
			// set.
			GUI.Window(0,new Rect(Screen.width/2-150,Screen.height/2-75,300,250), ShowGUI, "Exit Game");

		}

	}
	void ShowGUI (int windowID)
	{
		GUI.Label(new Rect(65,40,200,30),"Are u sure u want to quit ??");

		if (GUI.Button(new Rect(50,150,75,30),_OkButton))
		{
			Application.Quit();
		}
		if (GUI.Button(new Rect(180,150,75,30),_CancelButton))
		{
			showPopUp=false;
			Time.timeScale=1;
			Camera.main.GetComponent<RotateCamera>().enabled=true;

		}
	}
}
