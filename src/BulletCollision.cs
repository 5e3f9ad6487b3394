using UnityEngine;
/// <summary>
/// It is shared Collision for all type of Bullet Spawned by Various weapons available in the game.
/// </summary>
public class BulletCollision : MonoBehaviour {

	
	
	public GameObject bloodParticle;
	public GameObject gunPowerLabel;
	private int _damageDealt;
	private GameObject[] gos;
	/// <summary>
	/// Static and shared by every bullet: it counts bullets spawned since the last level change,
	/// and Dinohandler resets it to zero on each new level.
	/// </summary>
	public static int damageCounter;
	void Start () 
	{
		// Counted on spawn, not on hit, so missed shots also wear down the damage multiplier.
		damageCounter++;
		gunPowerLabel=GameObject.Find("gunPower");
		// Bullets that hit nothing are removed after three seconds.
		Destroy(this.gameObject,3);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Keeps the label in step with the same thresholds used for damage below, e.g. level 3
		// shows 4 X for bullets 0-6, 2 X for 7-14, 1 X after.
		if (Dinohandler.currenLevel == 1)
		{
			gunPowerLabel.GetComponent<UILabel>().text="1 X";
		}
		else if (Dinohandler.currenLevel == 2)
		{
			if (damageCounter < 7)
			{
				gunPowerLabel.GetComponent<UILabel>().text="2 X";
			}
			else if (damageCounter >= 7)
			{
				gunPowerLabel.GetComponent<UILabel>().text="1 X";
			}

		}	
		else if (Dinohandler.currenLevel == 3)
		{
			if (damageCounter < 7)
			{
				gunPowerLabel.GetComponent<UILabel>().text="4 X";
			}
			else if (damageCounter >= 7 && damageCounter <= 14)
			{
				gunPowerLabel.GetComponent<UILabel>().text="2 X";
			}
			else if (damageCounter > 14)
			{
				gunPowerLabel.GetComponent<UILabel>().text="1 X";
			}
			
		}
		else if (Dinohandler.currenLevel == 4)
		{
			if (damageCounter <= 17)
			{
				gunPowerLabel.GetComponent<UILabel>().text="4 X";
			}
			else if (damageCounter > 17)
			{
				gunPowerLabel.GetComponent<UILabel>().text="2 X";
			}
			
		}	
	}
	void OnCollisionEnter (Collision col)
	{
		// Only these three tags take damage; any other hit just leaves the bullet to expire after
		// three seconds.
		if (col.gameObject.tag == "EnemyBrown" || col.gameObject.tag == "Enemy" || col.gameObject.tag == "EnemyRed")
		{
			// Uses the first contact point, so a collision must report at least one contact.
			GameObject bloodTemp=Instantiate(bloodParticle,col.contacts[0].point,Quaternion.Euler(0,0,-90)) as GameObject;
			
			// level Checking Conditions To get Enemy Health Killed
			if (Dinohandler.currenLevel == 1)
			{
				gunPowerLabel.GetComponent<UILabel>().text="1 X";
				// Damage per level and bullet count: level 1 150; level 2 300 then 100; level 3
				// 300, 150, 75; level 4 300 up to bullet 17, then 150.
				_damageDealt=150;
			}
			else if (Dinohandler.currenLevel == 2)
			{
				if (damageCounter < 7)
				{
					gunPowerLabel.GetComponent<UILabel>().text="2 X";
					_damageDealt=300;
				}
				else if (damageCounter >= 7)
				{
					gunPowerLabel.GetComponent<UILabel>().text="1 X";
					_damageDealt=100;
				}
				
			}	
			else if (Dinohandler.currenLevel == 3)
			{
				if (damageCounter < 7)
				{
					_damageDealt=300;
					gunPowerLabel.GetComponent<UILabel>().text="4 X";
				}
				else if (damageCounter >= 7 && damageCounter <= 14)
				{
					_damageDealt=150;
					gunPowerLabel.GetComponent<UILabel>().text="2 X";
				}
				else if (damageCounter > 14)
				{
					_damageDealt=75;
					gunPowerLabel.GetComponent<UILabel>().text="1 X";
				}
				
			}
			else if (Dinohandler.currenLevel == 4)
			{
				if (damageCounter <= 17)
				{
					_damageDealt=300;
					gunPowerLabel.GetComponent<UILabel>().text="4 X";
				}
				else if (damageCounter > 17)
				{
					_damageDealt=150;
					gunPowerLabel.GetComponent<UILabel>().text="2 X";
				}
				
			}

		

		// call for Kill or decrease in dino health
			enemyShooted(_damageDealt,col);

			// delte the early Effect...after the Bullet hit.
			Destroy(this.gameObject);
			// The blood effect outlives the bullet and is removed two seconds later.
			Destroy(bloodTemp,2);
			
		}	
		


	}
	// attach the helath of a dino hit by bullet..so to kill it after some hit are made.
	void enemyShooted (int dmg,Collision col)
	{
		
			// The struck object must carry Health; the passed damage is ignored in favour of the
			// field set above.
			Health h=col.transform.GetComponent<Health>();
			h.Damage(_damageDealt);	
	

	}
	
}
