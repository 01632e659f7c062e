// The host's part, since Unity is not here: builds the menu and the level 1 scene from the game's scripts,
// runs frames and feeds what the player and the physics would, printing each step of one pass.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Menu sets buttons and levels, Race sets the rest; each build reassigns them, so after a
	/// reload they refer to the newly built objects.
	/// </summary>
	static Button[] buttons;
	static Levels levels;
	static gameplay play;
	static level_1 level;
	static life_power life;
	static AnimationController horses;
	static GameObject cart;

	static void Main () {
		// Step calls this after clearing every object, passing the index that
		// Application.LoadLevel stored: 0 builds the menu and any other index builds the race
		// scene.
		Engine.BuildScene = scene => { if (scene == 0) Menu (); else Race (); };
		// The first scene is built directly, outside any frame, so its scripts get Awake and Start
		// only in the Run (1) that follows.
		Engine.BuildScene (0);
		Run (1);
		Say ("Menu: open levels " + Open ());
		levels.Level1 ();
		// Three frames of 0.1 s let the 0.15 s click play out before the load, and the level 1
		// scene is built only at the end of the Step in which the load was asked for.
		Run (3);
		Say ("Level 1 pressed, its click played: scene " + Application.loadedLevel + " loaded for level " + Levels.levelno);
		// The controller does no physics, so speed and gear are set by hand; gear 1 at a low speed
		// gives the walking clip with the hooves muted.
		horses.Con.speed = 8;
		horses.inputs.Gear = 1;
		Run (1);
		Say ("Cart moves off at 8 km/h: Tarsus playing " + Playing ("Tarsus") + ", hooves muted " + Sound ().mute);
		// 30 km/h, like 20 in the tests, selects Gallop and unmutes the hooves.
		horses.Con.speed = 30;
		Run (1);
		Say ("Cart at 30 km/h: Gallop playing " + Playing ("Gallop") + ", hooves playing " + Sound ().isPlaying + ", muted " + Sound ().mute);
		// Contact reaches every script on the cart, but only a tag that some script checks has an
		// effect, here the jump tag that Animation_On_collider reads.
		Contact ("jump", "OnTriggerEnter");
		Run (1);
		Say ("Jump contact: Jump playing " + horses.jummps.GetComponent<Animation> ().IsPlaying ("Jump"));
		// These 11 frames bring the time since the jump contact to 1.2 s, past the second after
		// which the flag is cleared.
		Run (11);
		Say ("A second later the jump flag is " + Animation_On_collider.jump);
		Contact ("Life", "OnCollisionEnter");
		Say ("Life hit: life bar at " + life.Myslider.value);
		var pickup = Contact ("LifeMore", "OnCollisionEnter");
		Say ("LifeMore pickup: life bar at " + life.Myslider.value + ", pickup shown " + pickup.activeSelf);
		Contact ("Bags", "OnTriggerEnter");
		// 32 frames cover the 1.1 s before the bags and the first camera show and the camera swap
		// that follows within 2 s more; the horses, paused since Start, move 32 × 0.1 s × 5 = 16
		// units along z.
		Run (32);
		Say ("Bags point: horses moved on to " + level.horse_1.transform.position + ", bags shown " + level.bags.activeSelf
			+ ", camera1 " + level.camera1.activeSelf + ", camera2 " + level.camera2.activeSelf);
		Contact ("complete", "OnTriggerEnter");
		// 12 frames outlast the one-second wait before level_complete opens and stops time.
		Run (12);
		Say ("Complete point: level_complete shown " + play.level_complete.activeSelf + ", time scale " + Time.timeScale
			+ ", saved levels " + PlayerPrefs.GetInt ("levels"));
		// menu loads scene 0, so the first Step clears the race and rebuilds the menu, and the
		// second Step starts its scripts.
		play.menu ();
		Run (2);
		Say ("Back in the menu (scene " + Application.loadedLevel + "): open levels " + Open ());
	}

	static void Say (string step) { System.Console.WriteLine ("> " + step); }
	/// <summary>
	/// Lists the names of the interactable buttons from the latest menu build.
	/// </summary>
	static string Open () { return string.Join (", ", buttons.Where (button => button.interactable).Select (button => button.gameObject.name)); }
	static bool Playing (string clip) { return horses.HorseCart.GetComponent<Animation> ().IsPlaying (clip); }
	static AudioSource Sound () { return horses.GetComponent<AudioSource> (); }

	/// <summary>
	/// Each frame is 0.1 s, which Step scales by Time.timeScale.
	/// </summary>
	static void Run (int frames) {
		while (frames-- > 0)
			Engine.Step (0.1f);
	}

	static GameObject Make (string name, bool active = true) {
		var gameObject = new GameObject (name);
		gameObject.SetActive (active);
		return gameObject;
	}

	static GameObject Contact (string tag, string message) {
		var other = Make (tag);
		other.tag = tag;
		// A trigger message carries a Collider and a collision message carries a Collision, each
		// tied to a fresh object that bears the tag the scripts check.
		cart.SendMessage (message, message == "OnTriggerEnter" ? other.AddComponent<Collider> () : new Collision { gameObject = other });
		return other;
	}

	static void Menu () {
		var menu = Make ("menu");
		menu.AddComponent<AudioSource> ().clip = new AudioClip { length = 0.15f };
		levels = menu.AddComponent<Levels> ();
		// The loading panel starts hidden, and the empty lockImages leaves Levels no lock to hide.
		levels.LoadingPanel = Make ("LoadingPanel", false);
		levels.lockImages = new GameObject [0];
		var panel = Make ("LevelsPanel");
		menu.AddComponent<level_image> ().LevelsPanel = panel;
		buttons = Enumerable.Range (1, 10).Select (number => Make ("Level" + number).AddComponent<Button> ()).ToArray ();
		foreach (var button in buttons) {
			// Only Level1 starts open; the menu tests show level_image opening buttons from the
			// second one up to the saved level, so once level 1 is completed Level2 opens too.
			button.interactable = button == buttons [0];
			button.transform.SetParent (panel.transform);
		}
	}

	static void Race () {
		cart = Make ("cart");
		// The cart starts at 8 along z, and level_1 sets this to 0 at the bags.
		cart.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 8);
		cart.AddComponent<Animation_On_collider> ();
		play = cart.AddComponent<gameplay> ();
		play.level_complete = Make ("level_complete", false);
		play.level_complete.AddComponent<levelunlock> ();
		play.level_fail = Make ("level_fail", false);
		play.pause_panel = Make ("pause_panel", false);
		play.Comp_Sound = Make ("Comp_Sound").AddComponent<AudioSource> ();
		play.Enviroment = Make ("Enviroment", false);
		play.ParticleEffet = Make ("ParticleEffet", false);
		level = cart.AddComponent<level_1> ();
		level.horse_1 = Make ("horse_1").AddComponent<hoMove> ();
		level.horse_2 = Make ("horse_2").AddComponent<hoMove> ();
		// hoMove moves each horse by velocity × deltaTime in every Update while it is not paused,
		// here 5 units a second along z.
		level.horse_1.velocity = level.horse_2.velocity = new Vector3 (0, 0, 5);
		level.bags = Make ("bags");
		level.camera1 = Make ("camera1");
		level.camera2 = Make ("camera2");
		level.levelfail = Make ("levelfail", false);
		life = cart.AddComponent<life_power> ();
		life.Myslider = Make ("Myslider").AddComponent<Slider> ();
		life.fail = Make ("fail", false);
		horses = Make ("horses").AddComponent<AnimationController> ();
		horses.gameObject.AddComponent<AudioSource> ();
		// AnimationController reads the controller and the inputs through its fields, so they can
		// sit on the cart rather than on the horses.
		horses.Con = cart.AddComponent<RCCCarControllerV2> ();
		horses.inputs = cart.AddComponent<RCCDashboardInputs> ();
		horses.HorseCart = Make ("HorseCart");
		horses.HorseCart.AddComponent<Animation> ();
		horses.jummps = Make ("jummps");
		horses.jummps.AddComponent<Animation> ();
	}
}
