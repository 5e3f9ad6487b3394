using UnityEngine;
/// <summary>
/// Hiting bullet on Enemy..
/// </summary>
public class Fire : MonoBehaviour
{

	[SerializeField]
	private AudioClip _hitBullet;
	[SerializeField]
	private int _damageDealt=50;
	// Use this for initialization
	public AudioClip scream;
	void Start () 
	{
		
	}
	void OnMouseDown()
	{
		print ("Mouse Down");
		// OnMouseDown fires on this collider only; the shot itself is cast from screen centre, not
		// the click point.
		if (Input.GetButtonDown("Fire1"))
		{
			if  (_hitBullet != null)
			{
			}
			Ray ray=Camera.main.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
			RaycastHit hit;
			if (Physics.Raycast(ray,out hit))
			{
				Health h=hit.transform.GetComponent<Health>();
				// Anything hit without Health is ignored apart from the log line.
				if (h == null)
				{
					print ("Health was null");
				}
				if (h!=null)
				{
					h.Damage(_damageDealt);
					Camera.main.animation.Play("CameraAnimation");
				}

			}	
		}
		
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
