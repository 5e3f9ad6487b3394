// The host's part, which the engine does in the game: builds scene 0 in code, runs frames, and
// turns typed commands into the player's clicks, keys, drags, touches and hits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Drives the game from standard input: Start builds the scene through Engine.Start, then Main
/// reads each line and gives it to Do. Do splits the line into words, looks up the named active
/// object, then sets stub input state or sends a message, and runs one or more frames. Most input
/// state lasts only for the next frame, because Engine.Frame clears it at its end, so a command
/// that succeeds ends with its own frame. Build creates every object and fills the scripts' public
/// fields by hand, using Make, Dino, View, Clip and Serialize as helpers.
/// </summary>
public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		// Reading stops when input ends, or when a script calls Application.Quit, which sets
		// Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// Script exceptions are already caught and printed inside MonoBehaviour.Call. What
			// reaches this handler comes from the command itself, such as a missing word or a
			// number that won't parse, and no frame runs for that command.
			try
			{
				Do(line);
			}
			catch (Exception)
			{
				Console.WriteLine("cannot do: " + line);
			}
		}
	}

	/// <summary>
	/// Engine keeps Build and calls it again at the end of any frame in which Application.LoadLevel
	/// was asked, so a reload rebuilds this same scene.
	/// </summary>
	public static void Start() => Engine.Start(Build);

	// One command, then one frame (a drag takes three).
	public static void Do(string line)
	{
		// Splits on whitespace but keeps a quoted run as one word without its quotes: click "Rate
		// us" gives the two words click and Rate us.
		string[] w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		// A blank line runs no frame.
		if (w.Length == 0) return;
		string[] named = { "click", "press", "send", "mousedown", "slide", "hit" };
		// Only active objects are found, so a button on an inactive panel counts as missing.
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		if (named.Contains(w[0]) && target == null)
		{
			Console.WriteLine("no active object named " + (w.Length > 1 ? w[1] : "(none)"));
			return;
		}
		switch (w[0])
		{
			case "click": target.SendMessage("OnClick"); break;
			case "press": target.SendMessage("OnPress", true); break;
			case "send": target.SendMessage(w[2]); break;
			case "mousedown":
				// mouseDown lasts for the next frame only; Input.Clear resets it after that frame.
				Input.mouseDown = true;
				target.SendMessage("OnMouseDown");
				break;
			// Lowercased to match GetKeyDown(KeyCode), which looks up the lowercased enum name:
			// key Escape becomes escape.
			case "key": Input.keys.Add(w[1].ToLower()); break;
			case "drag":
				// For drag 30 -10, the first frame sees the button go down at the screen centre
				// (400, 300). The second sees it held at (430, 290), and the closing frame sees it
				// released.
				Vector3 by = new Vector3(Number(w[1]), Number(w[2]), 0);
				Input.mouseDown = Input.mouseHeld = true;
				Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
				Engine.Frame();
				Input.mousePosition = Input.mousePosition + by;
				Engine.Frame();
				// Released before the closing frame, so that frame sees the button neither down
				// nor held.
				Input.mouseHeld = false;
				break;
			// One touch carrying the given delta; it is gone after the next frame.
			case "touch": Input.touches = new[] { new Touch { deltaPosition = new Vector2(Number(w[1]), Number(w[2])) } }; break;
			// Setting the value sends OnSliderChange to the slider's eventReceiver, which Build
			// sets to the camera. The slider is found only while OptionsPanel is active.
			case "slide": target.GetComponent<UISlider>().sliderValue = Number(w[2]); break;
			case "hit":
				// Instantiated bullets are appended to Engine.scene, so the last active one is the
				// newest. The Bullet prefab sits under the inactive Prefabs holder and is skipped.
				GameObject bullet = Engine.scene.LastOrDefault(g => g.activeInHierarchy && g.GetComponent<BulletCollision>() != null);
				if (bullet == null)
				{
					Console.WriteLine("no live bullet");
					return;
				}
				// The contact point is the target's own position.
				bullet.SendMessage("OnCollisionEnter", new Collision(target, target.transform.position));
				break;
			// A point for the next frame's OnGUI: a GUI.Button reports a press when this point
			// lies inside its drawn rectangle.
			case "gui": Input.click = new Vector2(Number(w[1]), Number(w[2])); break;
			case "frames":
				// Starts at 1 because the frame after the switch completes the count: frames 5
				// runs four frames here and one after, and frames 0 or 1 still runs one.
				for (int i = 1; i < Number(w[1]); i++) Engine.Frame();
				break;
			// Prints before the frame runs, so the text and gui lines show the state left by the
			// previous frame.
			case "show": Show(); break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				return;
		}
		Engine.Frame();
	}

	/// <summary>
	/// Uses the invariant culture, so 0.5 parses with a dot in any locale. Bad text throws
	/// FormatException, which Main catches.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Show()
	{
		// Lists top-level objects that are switched on themselves.
		Console.WriteLine("objects: " + string.Join(", ", Engine.scene.Where(g => g.transform.parent == null && g.activeSelf).Select(g => g.name)));
		foreach (GameObject g in Engine.scene.Where(g => g.activeInHierarchy))
		{
			// A GUIText wins over a UILabel on the same object.
			string text = g.GetComponent<GUIText>()?.text ?? g.GetComponent<UILabel>()?.text;
			if (text != null) Console.WriteLine(g.name + ": " + text);
			foreach (InvGameItem item in g.GetComponent<InvEquipment>()?.equippedItems ?? new List<InvGameItem>())
				Console.WriteLine("equipped: " + item.baseItem.name + ", quality " + (int)item.quality + ", level " + item.itemLevel);
		}
		// Without an active camera tagged MainCamera, the value printed is empty.
		Console.WriteLine("camera: " + Camera.main?.transform.eulerAngles);
		foreach (string d in GUI.drawn) Console.WriteLine("gui: " + d);
	}

	// Scene 0, with only what the scripts look up or hold. Art and sound are blank, named placeholders.
	public static void Build()
	{
		// The MainCamera tag is what Camera.main looks up. Its AudioSource is the one soundHandler
		// plays through.
		GameObject cam = Make("Main Camera", null, "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Animation>();
		RotateCamera rotate = cam.AddComponent<RotateCamera>();
		cam.AddComponent<touchCamera>();

		// Only MainMenuPanel starts active; the other panels and GPG wait inactive.
		GameObject menu = Make("MainMenuPanel"), gpg = Make("GPG", menu, null, false);
		GameObject options = Make("OptionsPanel", null, null, false), help = Make("HelpPanel", null, null, false);
		GameObject weapons = Make("WeaponPanel", null, null, false), play = Make("GamePlayPanel", null, null, false);
		GameObject pause = Make("PausePanel", null, null, false), over = Make("GameOverPanel", null, null, false);
		GameObject dialog = Make("DialogBoxPanel", null, null, false), startDinos = Make("OnStartDinos", null, null, false);

		// Guns are tagged gun, and only Sniper starts active. The gun images follow the same rule
		// on the weapon panel.
		GameObject[] guns = new[] { "Shotgun", "AK47", "Sniper" }.Select(n => Make(n, null, "gun", n == "Sniper")).ToArray();
		// Each gun's Animation sits on a child named after the gun; m.gun below is taken from
		// Sniper_Anim.
		foreach (GameObject gun in guns) Make(gun.name + "_Anim", gun).AddComponent<Animation>();
		GameObject[] images = new[] { "shotgunImage", "ak47Image", "sniperImage" }.Select(n => Make(n, weapons, "gunImage", n == "sniperImage")).ToArray();

		// Prefabs wait under an inactive holder.
		GameObject prefabs = Make("Prefabs", null, null, false), blood = Make("Blood", prefabs), bullet = Make("Bullet", prefabs);
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<BulletCollision>().bloodParticle = blood;
		// View(0) is the origin, so the three prefab dinos stand there.
		GameObject[] dinos = { Dino("TrexGreen", prefabs, 0), Dino("TrexBlue", prefabs, 0), Dino("TrexRed", prefabs, 0) };
		// The view after equip is yaw 70; the first dino and the Fire backdrop stand on its line.
		for (int i = 0; i < 3; i++) Dino("TrexGreen", startDinos, 30 + 15 * i).transform.Move(new Vector3(0, 0, 10 * i));
		// Waypoints tagged Level1 lie on the yaw-70 line at 40, 50 and 60; View(40) is about
		// (37.59, 0, 13.68).
		for (int i = 0; i < 3; i++) Make("Waypoint" + i, null, "Level1").transform.position = View(40 + 10 * i);

		Make("SocialMediaHandler").AddComponent<mySocialMedia>().GPG = gpg;
		soundHandler sounds = Make("soundHandler").AddComponent<soundHandler>();
		sounds.shotgunFire = Clip("shotgunFire");
		sounds.ak47Fire = Clip("ak47Fire");
		sounds.sniperFire = Clip("sniperFire");

		// SoundOff starts active and SoundOn inactive. Both carry a MusicSetting that holds the
		// same pair of references.
		GameObject soundOff = Make("SoundOff"), soundOn = Make("SoundOn", null, null, false);
		foreach (GameObject b in new[] { soundOff, soundOn })
		{
			MusicSetting music = b.AddComponent<MusicSetting>();
			music.musicOff = soundOff;
			music.musicOnn = soundOn;
		}
		// Placed under OptionsPanel, so it can be found only while the options are shown.
		GameObject slider = Make("SliderPanel", options);
		slider.AddComponent<UISlider>().eventReceiver = cam;
		rotate.SliderPanel = slider;

		var menuButtons = new (GameObject panel, string[] names)[] {
			(menu, new[] { "playButton", "optionsButton", "exitButton", "ShareButton", "loginButton", "PrivacyBtn", "Rate us" }),
			(gpg, new[] { "leaderBoard", "Achivements" }), (options, new[] { "helpButton", "BackButton" }),
			(help, new[] { "helpBack" }), (weapons, new[] { "next", "previous", "equip" }) };
		// Every menu button gets its own myMenu with the same panel and gun references; only its
		// object name sets them apart.
		foreach (var (panel, names) in menuButtons)
			foreach (string n in names)
			{
				myMenu m = Make(n, panel).AddComponent<myMenu>();
				m.myMainMenuPanel = menu;
				m.gamePlayPanel = play;
				m.optionPanelGui = options;
				// FindChild searches direct children whatever their active state.
				m.gun = guns[2].transform.FindChild("Sniper_Anim").gameObject;
				m.OnStartDinos = startDinos;
				m.GameOverPanel = over;
				m.DialogBox = dialog;
				m.helpPanel = help;
				m.GPG = gpg;
				m.weaponSelectionPanel = weapons;
				m.gunImages = images;
				m.guns = guns;
				if (n == "BackButton") m.gameObject.AddComponent<Animation>();
			}

		DialogBox popup = Make("DialogBox", menu).AddComponent<DialogBox>();
		// DialogBox must declare a non-public instance field of this name. Otherwise GetField
		// gives null and SetValue throws out of Build.
		Serialize(popup, "_OkButton", new Texture2D { name = "OkButton" });
		Serialize(popup, "_CancelButton", new Texture2D { name = "CancelButton" });

		var handlerButtons = new (GameObject panel, string[] names)[] {
			(dialog, new[] { "yesButton", "noButton" }), (play, new[] { "PauseButton" }),
			(pause, new[] { "ResumeButton", "QuitButton" }), (over, new[] { "RetryButton", "MenuButton" }) };
		foreach (var (panel, names) in handlerButtons)
			foreach (string n in names)
			{
				menuHandlerScript h = Make(n, panel).AddComponent<menuHandlerScript>();
				h.DialogBoxPanel = dialog;
				h.PausePanel = pause;
				h.GamePlayPanel = play;
				h.GameOverPanel = over;
				h.MainMenuPanel = menu;
			}

		// Holds the starting text for the gun power label.
		Make("gunPower", play).AddComponent<UILabel>().text = "1 X";
		Make("ScoreInfo", play).AddComponent<GUIText>().text = "Score : 0";
		GameObject message = Make("MessageLabel", play);
		// SetActive plays a set clip only when this object itself comes on; activating its parent
		// panel does not trigger it.
		message.AddComponent<Animation>().clip = "MessageAnimation";
		Dinohandler handler = Make("Dinohandler", play).AddComponent<Dinohandler>();
		handler.LevelInfo = Make("LevelInfo", play).AddComponent<GUIText>();
		handler.DinoKilledInfo = Make("DinoKilledInfo", play).AddComponent<GUIText>();
		handler.guiMessageLabel = message.AddComponent<GUIText>();
		handler.LevelChangeSound = Clip("levelChange");
		handler.dinos = dinos;

		FiringByToq toq = Make("FireButton", play).AddComponent<FiringByToq>();
		toq.bullet = bullet;
		GameObject firing = Make("Firing", play);
		firing.AddComponent<Collider>();
		Firing f = firing.AddComponent<Firing>();
		f.bullet = bullet;
		f.gunFire = Clip("gunFire");
		Make("FireTank", play).AddComponent<FireTank>().bullet = bullet;
		GameObject fire = Make("Fire", play);
		// View(100) is about (93.97, 0, 34.2). The radius of 5 makes a wider target for
		// Physics.Raycast than the default of 1.
		fire.transform.position = View(100);
		fire.AddComponent<Collider>().radius = 5;
		fire.AddComponent<Fire>();
		Make("GamePlaySound", play).AddComponent<GamePlaySound>().gamePlaySound = Clip("gamePlay");
		Make("GameOverSound", over).AddComponent<GameOverSound>().gameOverSound = Clip("gameOver");

		Make("FixedScreen", help).AddComponent<FixedScreen>();
		// panel1 starts shown and panel2 hidden; each of the three ImageButtonS holds both.
		GameObject panel1 = Make("panel1", help), panel2 = Make("panel2", help, null, false);
		foreach (string n in new[] { "Button", "Button2", "Button3" })
		{
			ImageButtonS b = Make(n, help).AddComponent<ImageButtonS>();
			b.panel1 = panel1;
			b.panel2 = panel2;
		}

		InvDatabase database = Make("ItemDatabase").AddComponent<InvDatabase>();
		// As FindByID counts, index 0 is Sword and index 1 is Shield.
		database.items.Add(new InvBaseItem { name = "Sword", minItemLevel = 1, maxItemLevel = 5 });
		database.items.Add(new InvBaseItem { name = "Shield", minItemLevel = 2, maxItemLevel = 8 });
		GameObject character = Make("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		// ID 7 is past the two items, so FindByID gives null for it.
		character.AddComponent<EquipItems>().itemIDs = new[] { 0, 1, 7 };
		Make("RandomItem").AddComponent<EquipRandomItem>().equipment = equipment;
	}

	static GameObject Make(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// A null tag keeps the default, Untagged.
		g.tag = tag ?? g.tag;
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	// A point on the line of sight after equip.
	static Vector3 View(float distance) => Quaternion.Euler(0, 70, 0) * Vector3.forward * distance;

	static AudioClip Clip(string name) => new AudioClip { name = name };

	// A dino: the root animates and walks; its body is the enemy that takes hits.
	static GameObject Dino(string name, GameObject parent, float distance)
	{
		// The body carries the Enemy tag, Health and a collider of radius 3, so raycasts and hits
		// land on the child, not on the root.
		GameObject dino = Make(name, parent), body = Make(name + "_Body", dino, "Enemy");
		dino.AddComponent<Animation>();
		dino.AddComponent<NavMeshAgent>();
		body.AddComponent<Health>().dinoDied = Clip("dinoDied");
		body.AddComponent<Collider>().radius = 3;
		// Moved after the body is attached, so Move carries the body along; setting position alone
		// would leave the body at the origin.
		dino.transform.Move(View(distance));
		return dino;
	}

	// What the engine does for a field the scene sets but the script keeps private.
	static void Serialize(object script, string field, object value) =>
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
}
