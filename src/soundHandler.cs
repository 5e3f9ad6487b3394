using UnityEngine;
/// <summary>
/// Plays the fire sound of the gun in hand, through the camera so the sound setting applies.
/// </summary>
public class soundHandler : MonoBehaviour {

	public AudioClip shotgunFire,ak47Fire,sniperFire;

	public void playFire(string gunName)
	{
		if (gunName=="Shotgun")
		{
			Camera.main.audio.PlayOneShot(shotgunFire);
		}
		else if (gunName=="AK47")
		{
			Camera.main.audio.PlayOneShot(ak47Fire);
		}
		else if (gunName=="Sniper")
		{
			Camera.main.audio.PlayOneShot(sniperFire);
		}
	}
}
