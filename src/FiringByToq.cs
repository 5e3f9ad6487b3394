using UnityEngine;
/// <summary>
/// this Script Allows the Fire Anims to Play on Firing , from the Equipped						Gun.
/// </summary>
public class FiringByToq : MonoBehaviour {

	public AudioClip _hitBullet,gunFire;
	public GameObject bullet;
	public int bulletCounter;
	public GameObject weapons;
	private GameObject gunInHand;

	// Use this for initialization
	void Start () {
		gunInHand=GameObject.FindGameObjectWithTag("gun");
		bulletCounter=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	void OnClick()
	{
		// A new shot is refused while the fire animation is still playing, which caps fire rate to
		// the animation length.
		if (!gunInHand.transform.FindChild(gunInHand.name+"_Anim").animation.isPlaying)
		{
			createBullet();
			bulletCounter++;
			GameObject.Find(	"soundHandler").GetComponent<soundHandler>().playFire(gunInHand.name);
			if  (_hitBullet != null)
			{
			}
		}

	}
	// this attributes the animations of firing with the object of the equipeed gun.
	private void createBullet () {

		gunInHand.transform.FindChild(gunInHand.name+"_Anim").animation.Play("Fire");
		if (gunInHand.name=="AK47")
		{
			print("Condition Satisfied");
			// AK47 queues two extra Fire animations, so its lockout lasts three cycles while still
			// spawning one bullet.
			gunInHand.transform.FindChild(gunInHand.name+"_Anim").animation.PlayQueued("Fire");
			gunInHand.transform.FindChild(gunInHand.name+"_Anim").animation.PlayQueued("Fire");
		}
		GameObject tempBullet=Instantiate(this.bullet,Camera.main.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
		// Force along the camera's forward vector; the bullet's rigidbody mass decides its speed.
		tempBullet.rigidbody.AddForce(Camera.main.transform.forward*38000);
	}
}
