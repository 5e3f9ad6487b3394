using UnityEngine;
/// <summary>
/// Allows user to see in any direction while looking in right direction = used for joystick movement
/// </summary>
public class touchCamera : MonoBehaviour {

	
	public float rotatespeed = 0.1f;
	float pitch = -16.9f;	 // set intial eccentricity setting
	float yaw = -86.0f;		// set intial eccentricity setting
	private bool showDialogFlag;
	
	// Use this for initialization
	void Start () {
		this.showDialogFlag =false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update () {

		// Only the first touch steers; with no touch the view holds still.
		if (Input.touchCount < 1)
		{
			return;
		}
		// Sign inverted so dragging up lowers pitch.
		pitch += Input.GetTouch(0).deltaPosition.y * rotatespeed * Time.deltaTime *-1;
		yaw += Input.GetTouch(0).deltaPosition.x*rotatespeed *Time.deltaTime;
		print(pitch+"  ,  "+yaw);
		// Pitch is clamped to -55..30 and yaw to -150..-32 degrees.
		if (pitch < -55)	// set the maximmum eccentricity in Y axix  = down
		{
			pitch=-55;	
		}
		
		
		if (pitch > 30)	// set the maximmum eccentricity in Y axix = up
		{
			pitch=30;
		}
		if (yaw < -150)	// set the maximmum eccentricity in X axix = left
		{
			yaw=-150;
		}
		
		
		if (yaw > -32)	// set the maximmum eccentricity in X axix = right
		{
			yaw=-32;
		}
		// Roll is always zero, so the view never tilts.
		transform.eulerAngles=new Vector3(pitch,yaw,0);
	}
	
	
}
