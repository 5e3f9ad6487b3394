using UnityEngine;
/// <summary>
/// An Object Health Mangaer , It puts a damege to Dinos Health , when hit by Any weapon.
/// </summary>
public class Health : MonoBehaviour
{

	public AudioClip dinoDied;
	public int _maximumHealth;
	private int _currentHealth;
	public static int Score;
	public static GUIText ScoreInfo;
	public static int H_DinoKilled;
	void Start () 
	{
		// Overrides the inspector value, so every dino starts with 300 health.
		_maximumHealth=300;
		// Each new dino resets this shared static counter to zero.
		H_DinoKilled=0;
		_currentHealth=this._maximumHealth;
		transform.LookAt(Camera.main.transform.position);
		
		try
		{
			ScoreInfo = GameObject.Find("ScoreInfo").GetComponent<GUIText>();
		}
		catch(System.NullReferenceException)
		{
			
			
			
		}
		
	}
	void Update () 
	{

		
	}
	/// <summary>
	/// Damage the specified damageValue.
	/// </summary>
	/// <param name="damageValue">Damage value.</param>
	public void Damage(int damageValue)
	{
		if (_currentHealth<=0) return;

		_currentHealth=_currentHealth-damageValue;

		// Expects Health on a child of the dino root, which holds the animations and NavMeshAgent.
		this.gameObject.transform.parent.gameObject.animation.Play("hit");
		this.gameObject.transform.parent.gameObject.animation.PlayQueued("walk_loop");
		this.gameObject.transform.parent.gameObject.GetComponent<NavMeshAgent>().Stop(true);
		if (_currentHealth<=0)
		{
			Camera.main.audio.PlayOneShot(dinoDied);
			this.gameObject.transform.parent.gameObject.GetComponent<NavMeshAgent>().speed=0;
			this.gameObject.transform.parent.gameObject.GetComponent<NavMeshAgent>().acceleration=0;
			this.gameObject.transform.parent.gameObject.GetComponent<NavMeshAgent>().angularSpeed=0;
			this.gameObject.transform.parent.gameObject.GetComponent<NavMeshAgent>().Stop(true);
			this.gameObject.transform.parent.gameObject.animation.Play("Death");
	
			// Delay lets the death animation play before the root and this child are destroyed.
			Destroy(this.gameObject.transform.parent.gameObject,1.367f);
		}
	}

	/// <summary>
	/// Runs on any destruction, including scene reloads; only a dino killed by damage counts.
	/// </summary>
	void OnDestroy (){
		if (_currentHealth>0) return;
		Dinohandler.dinokilled=true;
		Dinohandler.DinoKilledInlevel +=1;
		H_DinoKilled +=1;
		// Comparing object name..so tAKEN Forward to distiungish them.
		if (this.gameObject.transform.parent.gameObject.name == "TrexGreen" || this.gameObject.transform.parent.gameObject.name == "TrexGreen(Clone)")
		{
			Score +=10;
		}
		else if (this.gameObject.transform.parent.gameObject.name == "TrexBlue" || this.gameObject.transform.parent.gameObject.name == "TrexBlue(Clone)")
		{
			Score +=20;
		}
		else if (this.gameObject.transform.parent.gameObject.name == "TrexRed" || this.gameObject.transform.parent.gameObject.name == "TrexRed(Clone)")
		{
			Score +=30;
		}
		
		if (ScoreInfo != null)
		{
			ScoreInfo.text="Score : "+Score;
		}
	
	}
}
