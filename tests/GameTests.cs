/*
 * Plays the game end to end by sending the text commands a player would type to Host and reading
 * what the game prints. The constructor sends console output into one StringWriter and then starts
 * a fresh game, so every test begins from the same state. Do empties that buffer before each
 * batch, so it returns only what that batch printed. The helpers find objects in Engine.scene by
 * name or tag. Tests run one at a time because the console writer, PlayerPrefs and static fields
 * such as Dinohandler.currenLevel and Health.Score are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does and plays it with the commands a player types.
public class GameTests
{
	/// <summary>
	/// Every write to Console lands here once the constructor redirects it, including what
	/// Host.Start prints.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Keeps the startup printout, since the first Do clears the buffer; EquipItems checks it for
	/// the unresolved item warning.
	/// </summary>
	readonly string started;

	public GameTests()
	{
		// The redirect has to come before Host.Start, or the startup lines would go to the real
		// console.
		Console.SetOut(output);
		Host.Start();
		started = output.ToString();
	}

	// Runs the commands; returns what they printed.
	string Do(params string[] commands)
	{
		// Clearing the builder keeps the same writer in place, so Console stays pointed at it.
		output.GetStringBuilder().Clear();
		foreach (string c in commands) Host.Do(c);
		return output.ToString();
	}

	/// <summary>
	/// Last returns the newest object with that name, such as the latest Bullet(Clone), and throws
	/// if none exists.
	/// </summary>
	static GameObject Obj(string name) => Engine.scene.Last(g => g.name == name);
	/// <summary>
	/// Any active copy counts; an object whose parent is inactive counts as hidden because
	/// activeInHierarchy is false.
	/// </summary>
	static bool Shown(string name) => Engine.scene.Any(g => g.name == name && g.activeInHierarchy);
	static RotateCamera Rotate => Camera.main.GetComponent<RotateCamera>();
	static string Roots => string.Join(",", Engine.scene.Where(g => g.transform.parent == null && g.activeSelf).Select(g => g.name));

	static string Angles()
	{
		Vector3 e = Camera.main.transform.eulerAngles;
		// Rounds each angle to one decimal and then wraps it, so 359.96 becomes 360.0 and then 0,
		// and a yaw of 6.3 prints as 6.3.
		return string.Join(" ", new[] { e.x, e.y, e.z }.Select(a => Math.Round(a, 1) % 360));
	}

	/// <summary>
	/// Reads Health's private _currentHealth by reflection on the first active object with that
	/// name.
	/// </summary>
	static int HealthOf(string body) =>
		(int)typeof(Health).GetField("_currentHealth", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameObject.Find(body).GetComponent<Health>());

	// Fires and hits the first dino on the field until it dies and is gone.
	string KillOne()
	{
		// The loop watches the static kill counter, so it keeps firing across as many hits as the
		// dino needs. Each pass waits 15 frames, longer than the 14 a dead body needs before it is
		// removed.
		string body = GameObject.FindGameObjectWithTag("Enemy").name, said = "";
		int kills = Dinohandler.DinoKilledInlevel;
		while (Dinohandler.DinoKilledInlevel == kills) said += Do("click FireTank", "hit " + body, "frames 15");
		return said;
	}

	[Fact]
	public void ChooseAGunAndStartAHunt()
	{
		// The weapon panel opens on the Sniper, and three presses of next cycle Shotgun, AK47 and
		// back to Sniper, with only one gun-tagged object at a time.
		Do("click playButton");
		Assert.True(Shown("WeaponPanel") && Shown("Sniper") && Shown("sniperImage") && !Shown("MainMenuPanel"));
		foreach (string gun in new[] { "Shotgun", "AK47", "Sniper" })
		{
			Do("click next");
			Assert.True(Shown(gun) && Shown(gun.ToLower() + "Image"));
			Assert.Single(GameObject.FindGameObjectsWithTag("gun"));
		}
		Do("click previous");
		Assert.True(Shown("AK47") && Shown("ak47Image") && !Shown("Sniper"));
		// The first previous went back to AK47, and this one lands on Shotgun. Signing in before
		// equip lets equip report its achievement.
		Do("click previous", "send SocialMediaHandler authenticateUser");
		string said = Do("click equip");
		Assert.True(Shown("GamePlayPanel") && Shown("OnStartDinos") && !Shown("WeaponPanel") && !Shown("MainMenuPanel"));
		// Starting a hunt sets the camera yaw to 70.
		Assert.Equal("0 70 0", Angles());
		Assert.True(Obj("Shotgun_Anim").animation.IsPlaying("Ready"));
		Assert.Contains("ads: ad 1 asked for", said);
		Assert.Contains("achievement: ACHIEVEMENT_ID_1 1000", said);
	}

	[Fact]
	public void OptionsHelpAndBack()
	{
		// While the options panel is open, RotateCamera is disabled, so the drag leaves all three
		// angles at 0.
		Do("click optionsButton", "drag 400 0");
		Assert.True(Shown("OptionsPanel") && !Rotate.enabled);
		Assert.Equal("0 0 0", Angles());
		// The test turns rotation back on by hand to show that the help button disables it again.
		Rotate.enabled = true;
		Do("click helpButton");
		Assert.True(Shown("HelpPanel") && !Shown("OptionsPanel"));
		Assert.False(Rotate.enabled);
		// Button and Button2 both show panel2, and Button3 shows panel1.
		Do("press Button");
		Assert.True(Shown("panel2") && !Shown("panel1"));
		Do("press Button3");
		Assert.True(Shown("panel1") && !Shown("panel2"));
		Do("press Button2");
		Assert.True(Shown("panel2") && !Shown("panel1"));
		Do("click helpBack");
		Assert.True(Shown("OptionsPanel") && !Shown("HelpPanel"));
		Do("click BackButton", "drag 400 0");
		Assert.True(Shown("MainMenuPanel") && !Shown("OptionsPanel") && Rotate.enabled);
		Assert.Equal("0 6.3 0", Angles());
	}

	[Fact]
	public void LeaveFromTheMainMenu()
	{
		string said = Do("click exitButton");
		Assert.True(Shown("DialogBoxPanel"));
		// The predicate overload checks that Shown is false for every menu control while the
		// dialog is up.
		Assert.DoesNotContain(new[] { "playButton", "optionsButton", "loginButton", "ShareButton", "GPG" }, Shown);
		Assert.Contains("ads: ad 1 asked for", said);
		Assert.Contains("quit", Do("press yesButton"));
		Assert.Equal("Yes", PlayerPrefs.GetString("Fresh"));

		// Restarts mid-test. Escape pauses first, and the dialog's no button must bring back time,
		// camera rotation and volume.
		Host.Start();
		Do("key Escape", "click exitButton");
		Assert.Equal(0, Time.timeScale);
		Do("press noButton");
		Assert.True(Time.timeScale == 1 && Rotate.enabled && AudioListener.volume == 1);
		Assert.True(Shown("playButton") && !Shown("DialogBoxPanel"));
	}

	[Fact]
	public void ExitPopupOnEscape()
	{
		// Escape draws an immediate-mode popup, which show prints as gui lines, and it freezes
		// time and camera rotation.
		string shown = Do("key Escape", "show");
		Assert.Contains("gui: window Exit Game", shown);
		Assert.Contains("gui: label Are u sure u want to quit ??", shown);
		Assert.True(Time.timeScale == 0 && !Rotate.enabled);
		// A click at 440,380 resumes. After a new Escape, a click at 310,380 quits.
		Do("gui 440 380");
		Assert.True(Time.timeScale == 1 && Rotate.enabled);
		// The window is gone from the next frame's drawing.
		Assert.DoesNotContain("window", Do("frames 1", "show"));
		Assert.Contains("quit", Do("key Escape", "gui 310 380"));
	}

	[Fact]
	public void LinksOut()
	{
		// Each button opens an address, which the host prints with an open prefix.
		string said = Do("click ShareButton", "click loginButton", "click PrivacyBtn", "click \"Rate us\"");
		Assert.Contains("open: http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.selrorio.Dino.Hunter.Forest.Game&name=Dino%20Hunter%20HD%3A%20Silent%20Hills&caption=", said);
		Assert.Contains("open: https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", said);
		Assert.Contains("open: http://www.selrorio.example/privacy-policy.php", said);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.selrorio.Dino.Hunter.Forest.Game", said);
	}

	[Fact]
	public void SignInLeaderboardAndAchievements()
	{
		// Before sign-in the leaderboard button is inactive; signing in shows GPG, and a second
		// sign-in prints no new sign-in line.
		Assert.Contains("no active object named leaderBoard", Do("click leaderBoard"));
		Assert.Contains("sign-in: signed in", Do("send SocialMediaHandler authenticateUser"));
		Assert.True(Shown("GPG"));
		Assert.DoesNotContain("sign-in: signed in", Do("send SocialMediaHandler authenticateUser"));
		Assert.Contains("leaderboard shown", Do("click leaderBoard"));
		Assert.Contains("achievements shown", Do("click Achivements"));

		// After the restart nobody is signed in, so equip reports no achievement.
		Host.Start();
		Assert.DoesNotContain("achievement:", Do("click playButton", "click equip"));
	}

	[Fact]
	public void FireTheEquippedGun()
	{
		// Ten frames let the Sniper get ready before it fires.
		Do("click playButton", "click equip", "frames 10");
		string said = Do("click FireButton");
		Assert.True(Obj("Sniper_Anim").animation.IsPlaying("Fire"));
		Assert.Contains("audio: sniperFire at volume 1", said);
		GameObject bullet = Obj("Bullet(Clone)");
		// The bullet spawns at the camera and is pushed along the camera's forward direction with
		// a force of 38000.
		Assert.Equal(Camera.main.transform.position.ToString(), bullet.transform.position.ToString());
		Assert.Equal((Camera.main.transform.forward * 38000).ToString(), bullet.rigidbody.force.ToString());
		// A second click right away fires nothing, and only one bullet exists; ten frames later
		// the Sniper can fire again.
		Assert.DoesNotContain("audio", Do("click FireButton"));
		Assert.Single(Engine.scene, g => g.name == "Bullet(Clone)");
		Assert.Contains("audio: sniperFire", Do("frames 10", "click FireButton"));

		Host.Start();
		// Two presses of next from Sniper equip the AK47. Twenty frames after a shot it still
		// cannot fire, and ten more frames later it can.
		Do("click playButton", "click next", "click next", "click equip", "frames 10", "click FireButton");
		Assert.DoesNotContain("audio", Do("frames 20", "click FireButton"));
		Assert.Contains("audio: ak47Fire", Do("frames 10", "click FireButton"));
	}

	[Fact]
	public void TheOtherFiringScripts()
	{
		Do("click playButton", "click equip");
		// The Firing script counts its bullets and aims them along the camera. At level 2 its next
		// click leaves the count at 0. Both Firing clicks and the FireTank click each leave a
		// bullet, three in all.
		Assert.Contains("audio: gunFire", Do("mousedown Firing"));
		Assert.Equal(1, Obj("Firing").GetComponent<Firing>().bulletCounter);
		Assert.Equal(Camera.main.transform.rotation, Obj("Bullet(Clone)").transform.rotation);
		Dinohandler.currenLevel = 2;
		Do("mousedown Firing");
		Assert.Equal(0, Obj("Firing").GetComponent<Firing>().bulletCounter);
		Assert.Contains("BULLET CREATED", Do("click FireTank"));
		Assert.Equal(3, Engine.scene.Count(g => g.name == "Bullet(Clone)"));

		// The Fire script takes 50 health from TrexGreen and plays the camera animation. With
		// OnStartDinos inactive, it prints that Health was null instead.
		Do("mousedown Fire");
		Assert.Equal(250, HealthOf("TrexGreen_Body"));
		Assert.True(Camera.main.animation.IsPlaying("CameraAnimation"));
		Obj("OnStartDinos").SetActive(false);
		Assert.Contains("Health was null", Do("mousedown Fire"));
	}

	[Fact]
	public void ABulletHitsADino()
	{
		// At level 1 a hit takes 150 of 300 health, spawns blood at the dino's position and
		// removes the bullet; the blood is gone within 20 frames.
		Do("click playButton", "click equip", "click FireTank");
		Vector3 at = GameObject.Find("TrexGreen_Body").transform.position;
		Do("hit TrexGreen_Body");
		Assert.Equal(150, HealthOf("TrexGreen_Body"));
		Assert.Equal(at.ToString(), Obj("Blood(Clone)").transform.position.ToString());
		Assert.False(Shown("Bullet(Clone)"));
		Do("frames 20");
		Assert.False(Shown("Blood(Clone)"));

		// A bullet that hits a waypoint makes no blood and lives for more than 28 frames but no
		// more than 30.
		Do("click FireTank", "hit Waypoint0", "frames 28");
		Assert.True(Shown("Bullet(Clone)") && !Shown("Blood(Clone)"));
		Do("frames 2");
		Assert.False(Shown("Bullet(Clone)"));
	}

	/// <summary>
	/// Damage and the gunPower label depend on the level and on how many bullets have been counted.
	/// For example, level 3 with 6 earlier bullets deals 150, leaving 150 health, and shows "2 X";
	/// with 14 earlier bullets it deals 75 and shows "1 X".
	/// </summary>
	[Theory]
	[InlineData(1, 0, 150, "1 X")]
	[InlineData(2, 5, 300, "2 X")]
	[InlineData(2, 6, 100, "1 X")]
	[InlineData(3, 5, 300, "4 X")]
	[InlineData(3, 6, 150, "2 X")]
	[InlineData(3, 13, 150, "2 X")]
	[InlineData(3, 14, 75, "1 X")]
	[InlineData(4, 16, 300, "4 X")]
	[InlineData(4, 17, 150, "2 X")]
	public void DamageAndGunPowerFollowLevelAndBulletsFired(int level, int bulletsBefore, int damage, string power)
	{
		Do("click playButton", "click equip");
		Dinohandler.currenLevel = level;
		BulletCollision.damageCounter = bulletsBefore;
		Do("click FireTank");
		Assert.Equal(power, GameObject.Find("gunPower").GetComponent<UILabel>().text);
		Do("hit TrexGreen_Body");
		Assert.Equal(300 - damage, HealthOf("TrexGreen_Body"));
	}

	[Fact]
	public void DinoHealthDeathAndScore()
	{
		// The first hit plays "hit" and stops the NavMeshAgent, and walking resumes within 10
		// frames. The second hit of 150 kills the dino.
		Do("click playButton", "click equip", "click FireTank", "hit TrexGreen_Body");
		GameObject dino = GameObject.Find("TrexGreen");
		Assert.True(dino.animation.IsPlaying("hit") && dino.GetComponent<NavMeshAgent>().isStopped);
		Do("frames 10");
		Assert.True(dino.animation.IsPlaying("walk_loop"));
		string said = Do("click FireTank", "hit TrexGreen_Body");
		Assert.Contains("audio: dinoDied", said);
		Assert.True(dino.animation.IsPlaying("Death") && dino.GetComponent<NavMeshAgent>().speed == 0);
		// The body stays for 12 frames and is gone by 14. Only then do the score and kill count
		// rise, and the field holds two enemies.
		Do("frames 12");
		Assert.True(Shown("TrexGreen_Body"));
		Assert.Equal(0, Health.Score);
		Do("frames 2");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.True(Health.Score == 10 && Dinohandler.DinoKilledInlevel == 1);
		Assert.Equal("Score : 10", GameObject.Find("ScoreInfo").GetComponent<GUIText>().text);

		// Clears damageCounter so each level 2 shot deals its full damage, then spawns a blue and
		// a red clone to kill. Both together raise the score from 10 to 60.
		Dinohandler.currenLevel = 2;
		foreach (string colour in new[] { "TrexBlue", "TrexRed" })
		{
			BulletCollision.damageCounter = 0;
			UnityEngine.Object.Instantiate(Obj(colour), GameObject.Find("TrexGreen").transform.position, Quaternion.identity);
			Do("click FireTank", "hit " + colour + "_Body", "frames 15");
		}
		Assert.Equal("Score : 60", GameObject.Find("ScoreInfo").GetComponent<GUIText>().text);
	}

	[Fact]
	public void WavesAndLevels()
	{
		Do("send SocialMediaHandler authenticateUser", "click playButton", "click equip");
		GUIText message = Obj("MessageLabel").GetComponent<GUIText>();
		// Each entry gives the expected state after three more kills. The level rises every six
		// kills, each time with an achievement, the levelChange sound and a reset of
		// damageCounter, while the field is kept at three dinos.
		var waves = new (string dino, int level, Color colour, string achievement)[] {
			("TrexGreen", 1, Color.white, null), ("TrexBlue", 2, Color.green, "2"), ("TrexBlue", 2, Color.green, null),
			("TrexRed", 3, Color.yellow, "3"), ("TrexRed", 3, Color.yellow, null), (null, 4, Color.red, "4") };
		foreach (var wave in waves)
		{
			string said = KillOne() + KillOne() + KillOne();
			Assert.Equal(wave.level, Dinohandler.currenLevel);
			Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
			if (wave.dino != null) Assert.Equal(3, Engine.scene.Count(g => g.name == wave.dino + "(Clone)" && g.activeInHierarchy));
			Assert.Equal(wave.colour, message.color);
			Assert.Equal(wave.achievement != null, said.Contains("achievement: ACHIEVEMENT_ID_" + wave.achievement));
			Assert.Equal(wave.achievement != null, said.Contains("audio: levelChange"));
			if (wave.achievement != null) Assert.Equal(0, BulletCollision.damageCounter);
			if (wave.level > 1) Assert.NotEmpty(message.text);
		}
		Assert.True(Shown("MessageLabel"));
		Assert.Equal("The Monster Dinos have raised HELL on Earth, Survive!!!", message.text);
		Assert.Equal("Dinos Killed : 18", GameObject.Find("DinoKilledInfo").GetComponent<GUIText>().text);
		Assert.StartsWith("Leve : 4", GameObject.Find("LevelInfo").GetComponent<GUIText>().text);
		// Three falling in one frame clear the field: a refill, but level 4 does not start again.
		foreach (GameObject body in GameObject.FindGameObjectsWithTag("Enemy")) body.GetComponent<Health>().Damage(300);
		string cleared = Do("frames 15");
		Assert.False(cleared.Contains("achievement: ACHIEVEMENT_ID_4") || cleared.Contains("audio: levelChange"));
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		// Achievement 5 appears on none of these kills, only on the kill after the counter reaches
		// 30, and the field never drops below three dinos.
		while (Dinohandler.DinoKilledInlevel < 30)
		{
			Assert.DoesNotContain("achievement: ACHIEVEMENT_ID_5", KillOne());
			Assert.True(GameObject.FindGameObjectsWithTag("Enemy").Length >= 3);
		}
		Assert.Contains("achievement: ACHIEVEMENT_ID_5", KillOne());
	}

	[Fact]
	public void PauseGameOverRetryMenuAndQuit()
	{
		// Escape during play pauses it: time stops, audio is muted and the camera is locked.
		// Resume or quit brings them back.
		Do("click playButton", "click equip", "key Escape");
		Assert.True(Time.timeScale == 0 && Shown("PausePanel") && !Shown("GamePlayPanel") && !Rotate.enabled && AudioListener.volume == 0);
		Do("press ResumeButton");
		Assert.True(Time.timeScale == 1 && !Shown("PausePanel") && Shown("GamePlayPanel") && Rotate.enabled && AudioListener.volume == 1);
		Do("press PauseButton", "press QuitButton");
		Assert.True(Shown("MainMenuPanel") && !Shown("GamePlayPanel") && Time.timeScale == 1 && AudioListener.volume == 1);

		Do("click playButton", "click equip");
		KillOne();
		// Key g ends the game after one frame. After that, Escape does not open the pause panel.
		Assert.Contains("audio: gameOver", Do("key g", "frames 1"));
		Assert.True(Shown("GameOverPanel") && !Shown("GamePlayPanel"));
		Do("key Escape");
		Assert.True(Time.timeScale == 1 && !Shown("PausePanel"));
		// The reload destroys the living dinos; they count for no kill or score.
		Do("press RetryButton");
		Assert.True(Health.Score == 0 && Dinohandler.currenLevel == 1 && Dinohandler.DinoKilledInlevel == 0);
		// The gameplay panel comes back only after the frame that follows the retry.
		Do("frames 1");
		Assert.True(Shown("GamePlayPanel") && !Shown("MainMenuPanel") && !Shown("GameOverPanel"));
		Do("key g", "press MenuButton");
		Assert.True(Shown("MainMenuPanel") && !Shown("GamePlayPanel"));
	}

	[Fact]
	public void SoundOnAndOff()
	{
		// The sound choice is stored as Volume, 1 for off and 2 for on. It outlasts the exit
		// dialog, so the next hunt plays its music at volume 0.
		Do("press SoundOff");
		Assert.True(Camera.main.audio.volume == 0 && Shown("SoundOn") && !Shown("SoundOff"));
		Assert.Equal(1, PlayerPrefs.GetInt("Volume"));
		Do("press SoundOn");
		Assert.True(Camera.main.audio.volume == 1 && Shown("SoundOff") && !Shown("SoundOn"));
		Assert.Equal(2, PlayerPrefs.GetInt("Volume"));
		Do("press SoundOff", "click exitButton", "press noButton", "frames 1");
		Assert.Equal(0, Camera.main.audio.volume);
		Assert.Contains("audio: gamePlay at volume 0", Do("click playButton", "click equip"));
	}

	[Fact]
	public void CameraDragAndSensitivity()
	{
		// In the menu, a 400 pixel drag turns the yaw 6.3 degrees whatever the slider says.
		Do("drag 400 0");
		Assert.Equal("0 6.3 0", Angles());
		Do("click optionsButton", "slide SliderPanel 0.5");
		Assert.Equal(11, RotateCamera.turnSpeed);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SliderValue"));
		Do("drag 400 0");
		Assert.Equal("0 6.3 0", Angles());
		// A slider value of 0 is stored as 0.1. Both points fit turnSpeed = 6 + 10 × the stored
		// value, so 0.5 gives 11 and 0.1 gives 7.
		Do("slide SliderPanel 0");
		Assert.Equal(7, RotateCamera.turnSpeed);
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("SliderValue"));
		Do("click BackButton", "drag 0 60");
		// A vertical drag of 60 tilts the pitch to -0.7, which Angles prints as 359.3.
		Assert.Equal("359.3 6.3 0", Angles());
		// Leaving through the exit dialog keeps the chosen turn speed.
		Do("click exitButton", "press noButton", "frames 1");
		Assert.Equal(7, RotateCamera.turnSpeed);
	}

	[Fact]
	public void TouchLook()
	{
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// In landscape-left, a touch delta turns the camera once and it does not drift over the
		// next frames. Huge deltas stop at a pitch of -55 (printed 305) and 30 degrees.
		Do("touch 100 -200");
		Assert.Equal("345.1 275 0", Angles());
		Do("frames 3");
		Assert.Equal("345.1 275 0", Angles());
		Do("touch -100000 100000");
		Assert.Equal("305 210 0", Angles());
		Do("touch 100000 -100000");
		Assert.Equal("30 328 0", Angles());
	}

	[Fact]
	public void EquipItems()
	{
		// At startup the character wears a Sword and a Shield, each with quality 0 to 11 and an
		// item level inside its base item's range. The bad item ID is only logged, and the
		// EquipItems component is gone afterwards.
		InvEquipment equipment = Obj("Character").GetComponent<InvEquipment>();
		Assert.Equal(new[] { "Sword", "Shield" }, equipment.equippedItems.Select(i => i.baseItem.name));
		Assert.All(equipment.equippedItems, i => Assert.InRange((int)i.quality, 0, 11));
		Assert.All(equipment.equippedItems, i => Assert.InRange(i.itemLevel, i.baseItem.minItemLevel, i.baseItem.maxItemLevel));
		Assert.Contains("Can't resolve the item ID of 7", started);
		Assert.Null(Obj("Character").GetComponent<EquipItems>());
		// Each RandomItem click equips one more item. Once its equipment reference is null, a
		// click adds nothing.
		Do("click RandomItem", "click RandomItem");
		Assert.Equal(4, equipment.equippedItems.Count);
		Assert.Contains("equipped: ", Do("show"));
		Obj("RandomItem").GetComponent<EquipRandomItem>().equipment = null;
		Do("click RandomItem");
		Assert.Equal(4, equipment.equippedItems.Count);
	}
}
