using UnityEngine;

/// <summary>
/// Implementing all the work done to user the Google+ , Facebook functionalities
/// </summary>
public class mySocialMedia : MonoBehaviour {

	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";

	public GameObject GPG;
	// Embeded ID's of the Achivements created... First one is for Leveling up to next level 
	private  string _1stAchivementID="ACHIEVEMENT_ID_1";

	// HATs off to the person , who kills 6 dinos in the starting forests and the lives through the level.
	private string _2ndAchivementID="ACHIEVEMENT_ID_2";
	
	// Next 3rd level is quite tough to play, dealing with blue dinos. you would feel 
	// win here wiht dedication, porofessionalism.
	private string _3rdAchivementID="ACHIEVEMENT_ID_3";

	// the 3rd level is the thrilling excting level and snow is scanry..you really do some think
	// not to live this level.. 
	private string _4thAchivementID="ACHIEVEMENT_ID_4";
	
	// all levels are cleared by you ...hats off !! this really is a achivemnt to have, when you clear
	// every level, Well , Good Luck !

	private string _5thAchivementID = "ACHIEVEMENT_ID_5";

	// small sring array to hold achivement values.
	string[] AchivemntsIds=new string[6];
	
	void Start () 
	{
		// Filled in Start, so unlocks requested before Start would report a null ID.
		AchivemntsIds[1] =_1stAchivementID ;
		AchivemntsIds[2] =_2ndAchivementID ;
		AchivemntsIds[3] =_3rdAchivementID ;
		AchivemntsIds[4] =_4thAchivementID ;
		AchivemntsIds[5] =_5thAchivementID ;

		
	}
	// Update is called once per frame
	void Update () {
	
	}
	// Checking user if he has siginedup or not.. if not sign up prompt to show else show the main
	// activities menue.
	public void authenticateUser()
	{
		// Compared as text; bool.ToString yields "True" or "False".
		string isuserauthenticated=Social.localUser.authenticated.ToString();
		
		print(isuserauthenticated);

		// if user has already login into the Google play Games , he doesnot need to LOGIN any more
		// SWTICH the panel..
		if (isuserauthenticated == "True")
		{
		
			GPG.SetActive(true);
		}
		else // if user is not logged in , request user to sign up.
		{
		
			// The panel opens only after a successful sign-in; failure leaves it hidden.
			Social.localUser.Authenticate( (bool success) => { 
				if(success) {
					GPG.SetActive(true);
					
				} });
			
		}
	}
	// not in use..!!
	void authenticateUserForLeaderBoard()
	{
	
	}
	
	
	
	public void shareTOFB()
	{
		
		// Each value is URL-escaped separately so its own characters do not break the query
		// string.
		Application.OpenURL(FACEBOOK_URL+"?app_id="+"YOUR_FACEBOOK_APP_ID"+
		                    "&link=" + WWW.EscapeURL(
		                    "https://play.google.com/store/apps/details?id=com.selrorio.Dino.Hunter.Forest.Game") +
		                    "&name=" + WWW.EscapeURL("Dino Hunter HD: Silent Hills") +
		                    "&caption=" + WWW.EscapeURL("A Product of SelroRio") +
		                    "&description=" + WWW.EscapeURL(
		                    "Playing Dino Hunter") +
		                    "&picture=" + WWW.EscapeURL (
		                    "https://images.example/dino-preview.png") +
		                    "&redirect_uri=" + WWW.EscapeURL (
		                    "https://www.facebook.com/")
		                    );
	}
	public void showMyLeaderBoard()
	{
		Social.ShowLeaderboardUI();
	}
	public void showMyAchivements()
	{
		Social.ShowAchievementsUI();
	}
	void reportScore(double score)
	{
		
	}

	// Method to unlcok bvarious achivements ..mentioned above...
	public void unlockAchivements(int no)
	{
		// Unlocks while signed out are dropped, not queued.
		if (Social.localUser.authenticated)
		{
			// ReportProgress expects a percentage, so 1000 is above the 100 that marks completion.
			Social.ReportProgress(AchivemntsIds[no],1000,onAchivementUnLock);
		}
		
	}
	void onAchivementUnLock(bool result)
	{
	}
}
