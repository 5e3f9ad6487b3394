using UnityEngine;

public class FireTank : MonoBehaviour {

	
	public GameObject bullet;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnClick(){
		
		print("BULLET CREATED");
		createBullet();
	}
	
	void createBullet(){
		// The spawn rotation ignores aim; only the force below follows the camera.
		GameObject bulletTemp=(GameObject)Instantiate(bullet ,Camera.main.transform.position ,Quaternion.Euler(0f , 0f , 0f));
			
		bulletTemp.rigidbody.AddForce(Camera.main.transform.forward * 7000);
	}
}
