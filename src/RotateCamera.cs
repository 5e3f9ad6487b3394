using UnityEngine;
/// <summary>
/// Sliding Camera , rotates the scene , left and right , to see around the 						environment while playing the game.
/// </summary>
public class RotateCamera : MonoBehaviour
{


	public static float turnSpeed;
	private float value;
	private Vector3 mouseOrigin;	// Position of cursor when mouse dragging starts
	private bool  isRotating;	// Is the camera being rotated?
	public GameObject SliderPanel;
	// Use this for initialization
	void Start () 
	{
		ConsoliAds.Instance.LogScreen("Game Played");
		turnSpeed=6;
		// Default 0.666 is used until a slider value has been saved.
		float savedVlaues=PlayerPrefs.GetFloat("SliderValue",0.666f);
		SliderPanel.GetComponent<UISlider>().sliderValue=savedVlaues;
		
	}
	
	//** handlesl the speed lsider for camera speed change in game . Values cam be set dynmically , currently set to 6 always as default..
	void OnSliderChange(float sliderValue)
	{
		if (sliderValue > 0)
		{
			PlayerPrefs.SetFloat("SliderValue",sliderValue);
			 value =sliderValue*10;
			 	turnSpeed=6;
				// Precedence gives 6*v/v + v, i.e. 6 + v; e.g. slider 0.5 gives v 5 and speed 11.
				turnSpeed =turnSpeed*value/value+value;
				print("New Speed Value "+turnSpeed);
			}
		else
		{
			 // A zero slider value is saved as 0.1 and gives speed 7.
			 float value1 =1;
			PlayerPrefs.SetFloat("SliderValue",0.1f);
			turnSpeed=6;
			turnSpeed =turnSpeed*value1/value1+value1;
			print("Speed Value "+turnSpeed);
		}	
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			mouseOrigin = Input.mousePosition;
			// rotation.y is a quaternion component in -1..1, so this comparison always passes.
			if (transform.rotation.y < 147)
			{
				isRotating = true;
			}
			else
			{
				isRotating = false;
			}
		}
		
		if (!Input.GetMouseButton(0))
		{
			isRotating = false;	
		}

		if (isRotating)
		{
			// Drag distance in viewport units, measured from the press position each frame, not
			// per-frame delta.
			Vector3 pos= Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
			if (transform.rotation.y < 147)
			{
				transform.RotateAround(transform.position, transform.right, -pos.y * turnSpeed);
				transform.RotateAround(transform.position, Vector3.up, pos.x * turnSpeed);	
			}
			else
			{
				print("Condition satisfied");	
			}

		}
	}
}
