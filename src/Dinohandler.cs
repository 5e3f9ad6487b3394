/*
 * Runs the dino waves. Each frame it counts the live objects tagged Enemy. Once Health has flagged
 * a kill through the static dinokilled and DinoKilledInlevel, it uses the kill total to decide
 * whether to spawn a wave of three, raise currenLevel, or both. Raising the level also resets
 * BulletCollision.damageCounter, which BulletCollision reads together with currenLevel to set
 * bullet damage. Every spawn helper clears dinokilled, so a flagged kill is acted on only once.
 */
using UnityEngine;
/// <summary>
/// Manges Dino Creation , LifeSpan and Killings
/// </summary>
public class Dinohandler : MonoBehaviour
{

	/// <summary>
	/// Health.OnDestroy sets this to true when a dino dies from damage, and the create helpers set
	/// it back to false.
	/// </summary>
	public static bool dinokilled;
	public AudioClip LevelChangeSound;
	/// <summary>
	/// These are static so that Health, BulletCollision and menuHandlerScript can read them or
	/// reset them. Start sets them back to zero and one.
	/// </summary>
	public  static int DinoKilledInlevel,currenLevel;
	private int dinoCounter,dinoCreated,dinoC;
	public GUIText LevelInfo, DinoKilledInfo, guiMessageLabel;
	public GameObject[] dinos = new GameObject[3];
	private GameObject go;
	
	void Start () 
	{
		guiMessageLabel.gameObject.SetActive(false);
		// This is counted once here and is only shown in LevelInfo.
		dinoCreated=GameObject.FindGameObjectsWithTag("Enemy").Length;
		dinoC=3;
		dinokilled=false;
		currenLevel=1;
		DinoKilledInlevel=0;
	}
	void Update () 
	{
		LevelInfo.text="Leve : "+currenLevel+"  \n DinoCreated"+dinoCreated+"  \n DinoKilled"+DinoKilledInlevel+"\n BULLET VALUE "+BulletCollision.damageCounter;
		
		// A dying dino keeps its tag until Health destroys it 1.367 s after its health reaches
		// zero, so it still counts here until then.
		dinoCounter=GameObject.FindGameObjectsWithTag("Enemy").Length;
		DinoKilledInfo.text="Dinos Killed : "+DinoKilledInlevel;
		

		
		
		// This branch runs only when the field is empty and a kill is pending. For example, with 6
		// kills and no dinos left, it raises the level to 2 and spawns three blue dinos.
		if (dinoCounter < 1 && dinokilled)
		{
			//for new level GReen
			if (DinoKilledInlevel == 3)
			{
				// The first wave, at 3 kills, keeps level 1.
				currenLevel=1;
				
				// CREting BELow  level dino after specific dinos are killed.
				createGreenDino();

			}
			
			else if (DinoKilledInlevel == 6)
			{
				
				currenLevel=2;
				// The counter restarts so that BulletCollision gives the first six bullets of
				// level 2 300 damage each, and 100 from the seventh bullet on.
				BulletCollision.damageCounter=0;
				
				
				guiMessageLabel.gameObject.SetActive(true);
				guiMessageLabel.color=Color.green;
				guiMessageLabel.text="The Dinos are Getting Angry, Use Double Damage";
				if (!guiMessageLabel.animation.isPlaying)
				{
					guiMessageLabel.text=string.Empty;
				}
				Camera.main.audio.PlayOneShot(LevelChangeSound);
				
				
				createBlueDino();
				
				
				

				GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().unlockAchivements(2);
			}
			else if (DinoKilledInlevel == 9)
			{
				createBlueDino();
			}
			
			
				else if (DinoKilledInlevel == 12)
			{
				currenLevel=3;
				BulletCollision.damageCounter=0;
				guiMessageLabel.gameObject.SetActive(true);
				guiMessageLabel.color=Color.yellow;
				guiMessageLabel.text="Fierce Dinos are Approaching Beware !";
				Camera.main.audio.PlayOneShot(LevelChangeSound);
				
				createRedDino();
				
				GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().unlockAchivements(3);
			}
			else if (DinoKilledInlevel == 15)
			{
				createRedDino();
			}
			
			
			// MONSTERS APPERA NOW ON THE BATTELFIELD..!!
			else if (DinoKilledInlevel > 17 && currenLevel < 4)
			{
				// This is reached after the red wave, at 15 + 3 = 18 kills. No wave spawns here,
				// and the currenLevel check stops it from repeating. Because dinokilled stays
				// true, the refill block below still spawns in this same frame.
				currenLevel=4;
				BulletCollision.damageCounter=0;
				guiMessageLabel.gameObject.SetActive(true);
				guiMessageLabel.color=Color.red;
				guiMessageLabel.text="The Monster Dinos have raised HELL on Earth, Survive!!!";
				Camera.main.audio.PlayOneShot(LevelChangeSound);
				
				GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().unlockAchivements(4);
			}
		}
		

		//// HERE , new Dino are allotted based on how many he has killed till now.
		if (dinoCounter < 3 && dinokilled && DinoKilledInlevel > 17)
		{
			// Achievement 5 is reported again on every refill once kills pass 30.
			if (DinoKilledInlevel > 30)
			{
				GameObject.Find("SocialMediaHandler").GetComponent<mySocialMedia>().unlockAchivements(5);
			}
			// This keeps at least three dinos coming. Each kill that drops the count below three
			// adds three more.
			createDino();
		}
	}
	void FixedUpdate()
	{


	}
	private void createGreenDino()
	{
		dinokilled=false;
		GameObject[] waypointsGreenTrex=GameObject.FindGameObjectsWithTag("Level1");
		print("DINO POSTION ARE"+waypointsGreenTrex.Length);
		
		// Position and rotation come from two separate random picks, so a dino can spawn at one
		// waypoint facing the way of another. Integer Random.Range leaves out the upper bound, so
		// the index is always valid, but only if at least one object is tagged Level1.
		Instantiate(dinos[0],waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.position,waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.rotation);
		Instantiate(dinos[0],waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.position,waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.rotation);
		Instantiate(dinos[0],waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.position,waypointsGreenTrex[Random.Range(0,waypointsGreenTrex.Length)].transform.rotation);
	}
	
	private void createBlueDino()
	{
		dinokilled=false;
		GameObject[] waypointsTrexBlue=GameObject.FindGameObjectsWithTag("Level1");
		Instantiate(dinos[1],waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.position,waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.rotation);
		Instantiate(dinos[1],waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.position,waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.rotation);
		Instantiate(dinos[1],waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.position,waypointsTrexBlue[Random.Range(0,waypointsTrexBlue.Length)].transform.rotation);
	}
	private void createRedDino()
	{
		dinokilled=false;
		// Every colour spawns on the same Level1 waypoints.
		GameObject[] waypointsTrexRed=GameObject.FindGameObjectsWithTag("Level1");
		Instantiate(dinos[2],waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.position,waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.rotation);
		Instantiate(dinos[2],waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.position,waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.rotation);
		Instantiate(dinos[2],waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.position,waypointsTrexRed[Random.Range(0,waypointsTrexRed.Length)].transform.rotation);
	}
	private void createDino()
	{
		dinokilled=false;
		GameObject[] waypoints=GameObject.FindGameObjectsWithTag("Level1");
		// Random.Range(0,3) picks prefab 0, 1 or 2, each with the same chance.
		Instantiate(dinos[Random.Range(0,3)],waypoints[Random.Range(0,waypoints.Length)].transform.position,waypoints[Random.Range(0,waypoints.Length)].transform.rotation);
		Instantiate(dinos[Random.Range(0,3)],waypoints[Random.Range(0,waypoints.Length)].transform.position,waypoints[Random.Range(0,waypoints.Length)].transform.rotation);
		Instantiate(dinos[Random.Range(0,3)],waypoints[Random.Range(0,waypoints.Length)].transform.position,waypoints[Random.Range(0,waypoints.Length)].transform.rotation);
	}

}
