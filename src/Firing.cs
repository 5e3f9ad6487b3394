/*
 * Each click on the object spawns a bullet at the main camera and pushes it along the camera's
 * forward direction. It also plays the gunfire clip and counts the shot in bulletCounter.
 */
using UnityEngine;

public class Firing : MonoBehaviour {

	public AudioClip _hitBullet;
	public AudioClip gunFire;
	
	public GameObject bullet;
	public int  bulletCounter;
	// Use this for initialization
	void Start () {
		
		bulletCounter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		if(Input.GetButtonDown("Fire1")){
		createBullet();
			bulletCounter++;
				Camera.main.audio.PlayOneShot(gunFire);
			
				// While Dinohandler.currenLevel is 2, the count goes back to zero after every
				// shot, so it stays at 0 there.
				if(Dinohandler.currenLevel == 2){
					bulletCounter = 0;
				}
			}
		}
		
	void createBullet(){
		GameObject bulletTemp=(GameObject)Instantiate(bullet ,Camera.main.transform.position ,Camera.main.transform.rotation);
	
			bulletTemp.rigidbody.AddForce(Camera.main.transform.forward * 20000);
	}
	
}
