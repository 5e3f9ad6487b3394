/*
 * A press on the object switches between two panels. Objects named Button or Button2 hide panel1
 * and show panel2, and Button3 does the reverse.
 */
using UnityEngine;

public class ImageButtonS : MonoBehaviour {
	
	public GameObject panel1;
	public GameObject panel2;
	
	public ImageButtonS() {}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress () {
		
		print("HELLO");
		if (name == "Button")
		{
			panel1.SetActive(false);
			panel2.SetActive(true);
			
		} 
		else if (name == "Button2")
		{
			panel1.SetActive(false);
			panel2.SetActive(true);	
			
		} 
		else if (name == "Button3") {
			print("Button3 Clicked");
			panel1.SetActive(true);
			panel2.SetActive(false);	
		}
	}
}
