// A plain stand-in for the ConsoliAds ad SDK: it prints what the game asks for and shows no ad.
using UnityEngine;

public class ConsoliAds
{
	public static ConsoliAds Instance { get; } = new ConsoliAds();

	public void LogScreen(string screenName) => Debug.Log("ads: screen " + screenName);
	public void ShowAd(int placement) => Debug.Log("ads: ad " + placement + " asked for, not shown");
}
