/*
 * Exercises the level scripts by building their objects by hand around one cart, stepping 0.1 s
 * frames and touching the cart with tagged objects through Scene's helpers. Scene's constructor
 * resets the engine, so time scale, PlayerPrefs and scene loads start fresh for each test, while
 * script statics such as the jump flags and main_menu.VolumeOff are set by the tests themselves.
 * Timings are checked by counting frames: at time scale 1, ten frames make one second.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Scene {
	GameObject cart;

	/// <summary>
	/// Each test gets a fresh cart and adds its scripts to it.
	/// </summary>
	public GameplayTests () { cart = Make ("cart"); }

	/// <summary>
	/// Builds gameplay with its panels hidden, then runs one frame, because the engine wakes and
	/// starts scripts only inside a Step.
	/// </summary>
	gameplay Level () {
		var play = cart.AddComponent<gameplay> ();
		play.level_complete = Make ("level_complete", false);
		play.level_fail = Make ("level_fail", false);
		play.pause_panel = Make ("pause_panel", false);
		play.Comp_Sound = Make ("sound").AddComponent<AudioSource> ();
		play.Enviroment = Make ("Enviroment", false);
		play.ParticleEffet = Make ("ParticleEffet", false);
		Frames (1);
		return play;
	}

	[Fact]
	public void CompleteShowsThePanelOneSecondLater () {
		var play = Level ();
		Assert.True (play.Enviroment.activeSelf);
		// The contact plays the sound and shows the particles at once, but the panel waits a
		// second: at 0.9 s (9 frames) it is still hidden, and at 1.1 s it shows and time stops.
		Touch (cart, "complete");
		Assert.True (play.Comp_Sound.isPlaying);
		Assert.True (play.ParticleEffet.activeSelf);
		Frames (9);
		Assert.False (play.level_complete.activeSelf);
		Frames (2);
		Assert.True (play.level_complete.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData ("water")]
	[InlineData ("timerfail")]
	public void FailContactsStopTime (string tag) {
		var play = Level ();
		// Either tag fails the level at once and stops time.
		Touch (cart, tag);
		Assert.True (play.level_fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData (1, false, true)]
	[InlineData (2, true, false)]
	[InlineData (0, true, true)]
	public void StartAppliesTheSoundChoice (int choice, bool before, bool after) {
		// Choice 1 pauses the listener, 2 unpauses it, and 0 leaves whatever was set before, as
		// the three rows show.
		main_menu.VolumeOff = choice;
		AudioListener.pause = before;
		Level ();
		Assert.Equal (after, AudioListener.pause);
	}

	[Fact]
	public void ButtonsPauseAndLoadScenes () {
		var play = Level ();
		var built = new System.Collections.Generic.List<int> ();
		// Records every scene index the engine builds; a load is built only at the end of the
		// Frames call that follows.
		Engine.BuildScene = built.Add;
		play.pause ();
		Assert.True (play.pause_panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		play.resume ();
		Assert.False (play.pause_panel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Levels.levelno = 1;
		// next raises levelno from 1 to 2 and builds scene 2, restart builds scene 2 again after
		// restoring time to 1, and menu builds scene 0.
		play.next ();
		Frames (1);
		// Time is stopped first, so that restart is seen to restore it.
		Time.timeScale = 0;
		play.restart ();
		Assert.Equal (1, Time.timeScale);
		Frames (1);
		play.menu ();
		Frames (1);
		Assert.Equal (2, Levels.levelno);
		Assert.Equal (new [] { 2, 2, 0 }, built);
	}

	hoMove Horse () {
		var horse = Make ("horse").AddComponent<hoMove> ();
		// Speed 1 along x, so a horse's x equals the seconds it has moved.
		horse.velocity = new Vector3 (1, 0, 0);
		return horse;
	}

	[Fact]
	public void LevelOneMovesTheHorsesOnAtTheBags () {
		var level = cart.AddComponent<level_1> ();
		var body = cart.AddComponent<Rigidbody> ();
		body.velocity = new Vector3 (0, 0, 5);
		level.horse_1 = Horse ();
		level.horse_2 = Horse ();
		level.bags = Make ("bags");
		level.camera1 = Make ("camera1");
		level.camera2 = Make ("camera2");
		level.levelfail = Make ("levelfail", false);
		// Two frames with x still at 0 show that the horses are paused from Start, and bags and
		// camera2 start hidden.
		Frames (2);
		Assert.Equal (0, level.horse_1.transform.position.x);
		Assert.False (level.bags.activeSelf);
		Assert.False (level.camera2.activeSelf);
		// The bags contact stops the cart along z and resumes the horses: 9 frames move them 0.9,
		// bags and camera1 show after 1.1 s, and 20 frames later the cameras have swapped.
		Touch (cart, "Bags");
		Assert.Equal (0, body.velocity.z);
		Frames (9);
		Assert.Equal (0.9f, level.horse_2.transform.position.x, 3);
		Assert.False (level.bags.activeSelf);
		Frames (2);
		Assert.True (level.bags.activeSelf);
		Assert.True (level.camera1.activeSelf);
		Frames (20);
		Assert.False (level.camera1.activeSelf);
		Assert.True (level.camera2.activeSelf);
		// cam hides camera1 again even after it has been turned on by hand.
		level.camera1.SetActive (true);
		level.cam ();
		Assert.False (level.camera1.activeSelf);
		Touch (cart, "Hurdle");
		Assert.True (level.levelfail.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LevelTwoSwapsBagsAndBringsInCameraThree () {
		var level = cart.AddComponent<level_2> ();
		cart.AddComponent<Rigidbody> ();
		level.horse_1 = Horse ();
		level.horse_2 = Horse ();
		level.bags = Make ("bags");
		level.bags2 = Make ("bags2");
		level.bags9 = Make ("bags9");
		level.camera1 = Make ("camera1");
		level.camera2 = Make ("camera2");
		level.camera3 = Make ("camera3");
		level.Fail = Make ("Fail", false);
		Frames (1);
		Assert.False (level.camera3.activeSelf);
		Assert.False (level.bags9.activeSelf);
		// As in level 1, 11 frames after the bags contact the swap has happened, with bags shown
		// and bags2 hidden; cam then brings in camera3.
		Touch (cart, "Bags");
		Frames (11);
		Assert.True (level.bags.activeSelf);
		Assert.False (level.bags2.activeSelf);
		level.cam ();
		Assert.True (level.camera3.activeSelf);
		Touch (cart, "Hurdle");
		Assert.True (level.Fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LifeHitsFailOnceAndPickupsAddOrRefill () {
		var life = cart.AddComponent<life_power> ();
		life.Myslider = Make ("slider").AddComponent<Slider> ();
		life.fail = Make ("fail", false);
		Frames (1);
		// Start fills the slider to 60.
		Assert.Equal (60, life.Myslider.value);
		// Two hits and then a pickup leave 50, a second pickup brings it back to 60, and each
		// pickup object is hidden when taken.
		Touch (cart, "Life", "OnCollisionEnter");
		Touch (cart, "Life", "OnCollisionEnter");
		var pickup = Touch (cart, "LifeMore", "OnCollisionEnter");
		Assert.False (pickup.activeSelf);
		Assert.Equal (50, life.Myslider.value);
		Touch (cart, "LifeMore", "OnCollisionEnter");
		Assert.Equal (60, life.Myslider.value);
		// From 60, two more hits leave the level running and the third fails it and stops time;
		// once the panel is hidden by hand, a further hit does not show it again.
		for (int hit = 0; hit < 2; hit++)
			Touch (cart, "Life", "OnCollisionEnter");
		Assert.False (life.fail.activeSelf);
		Touch (cart, "Life", "OnCollisionEnter");
		Assert.True (life.fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
		life.fail.SetActive (false);
		Touch (cart, "Life", "OnCollisionEnter");
		Assert.False (life.fail.activeSelf);
	}

	[Fact]
	public void OpponentWithinSevenUnitsFailsHalfASecondLater () {
		var distance = cart.AddComponent<distance_calculator> ();
		distance.user = cart;
		distance.oppenent = Make ("oppenent");
		// At 7.5 units from the cart at the origin nothing happens over a second; at exactly 7 the
		// camera turns on within 0.4 s, and the fail panel, sound and stopped time follow by 0.6
		// s.
		distance.oppenent.transform.position = new Vector3 (7.5f, 0, 0);
		distance.camera = Make ("camera");
		distance.faillevel = Make ("faillevel", false);
		distance.audio = Make ("audio").AddComponent<AudioSource> ();
		Frames (10);
		Assert.False (distance.camera.activeSelf);
		Assert.False (distance.faillevel.activeSelf);
		distance.oppenent.transform.position = new Vector3 (7, 0, 0);
		Frames (4);
		Assert.True (distance.camera.activeSelf);
		Assert.False (distance.faillevel.activeSelf);
		Frames (2);
		Assert.True (distance.faillevel.activeSelf);
		Assert.True (distance.audio.isPlaying);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void HorseAnimationFollowsSpeedGearAndJump () {
		Animation_On_collider.jump = false;
		var controller = Make ("controller").AddComponent<AnimationController> ();
		var sound = controller.gameObject.AddComponent<AudioSource> ();
		controller.Con = cart.AddComponent<RCCCarControllerV2> ();
		controller.inputs = cart.AddComponent<RCCDashboardInputs> ();
		var horses = (controller.HorseCart = Make ("HorseCart")).AddComponent<Animation> ();
		var jumps = (controller.jummps = Make ("jummps")).AddComponent<Animation> ();
		// Speed 5 in gear 1 walks (Tarsus) with the hooves muted, 20 gallops with the hooves
		// playing, reverse gear walks back muted, and neutral stops WalkBack.
		controller.Con.speed = 5;
		controller.inputs.Gear = 1;
		Frames (1);
		Assert.True (horses.IsPlaying ("Tarsus"));
		Assert.True (sound.mute);
		controller.Con.speed = 20;
		Frames (1);
		Assert.True (horses.IsPlaying ("Gallop"));
		Assert.True (sound.isPlaying);
		Assert.False (sound.mute);
		controller.inputs.Gear = -1;
		Frames (1);
		Assert.True (horses.IsPlaying ("WalkBack"));
		Assert.True (sound.mute);
		controller.inputs.Gear = 0;
		Frames (1);
		Assert.False (horses.IsPlaying ("WalkBack"));
		// Setting the flag starts Jump on jummps, and the flag is cleared within 1.2 s.
		Animation_On_collider.jump = true;
		Frames (1);
		Assert.True (jumps.IsPlaying ("Jump"));
		Frames (11);
		Assert.False (Animation_On_collider.jump);
		// A second jump lasts its own second: no call queued by the first clears it early.
		Animation_On_collider.jump = true;
		Frames (5);
		Assert.True (Animation_On_collider.jump);
		Frames (7);
		Assert.False (Animation_On_collider.jump);
	}

	[Fact]
	public void JumpContactOrButtonSetsTheFlag () {
		// The flag is set first to show that Start clears it; a Hurdle contact leaves it unset,
		// while a jump contact and MyJump set it.
		Animation_On_collider.jump = true;
		var jump = cart.AddComponent<Animation_On_collider> ();
		Frames (1);
		Assert.False (Animation_On_collider.jump);
		Touch (cart, "Hurdle");
		Assert.False (Animation_On_collider.jump);
		Touch (cart, "jump");
		Assert.True (Animation_On_collider.jump);
		Animation_On_collider.jump = false;
		jump.MyJump ();
		Assert.True (Animation_On_collider.jump);
	}

	[Fact]
	public void JumpButtonCrossfadesAndSetsIsJump () {
		var button = cart.AddComponent<jump_srcipt> ();
		button.JumpAnimation = Make ("horse").AddComponent<Animation> ();
		// Start clears IsJump, pointer down crossfades to Jump, pointer up crossfades back to
		// Gallop, and PointerDown sets IsJump.
		jump_srcipt.IsJump = true;
		Frames (1);
		Assert.False (jump_srcipt.IsJump);
		button.OnPointerDown ();
		Assert.True (button.JumpAnimation.IsPlaying ("Jump"));
		button.OnPointerUp ();
		Assert.True (button.JumpAnimation.IsPlaying ("Gallop"));
		button.PointerDown ();
		Assert.True (jump_srcipt.IsJump);
	}

	[Fact]
	public void CameraButtonSwapsCameras () {
		var cameras = cart.AddComponent<MyCam> ();
		cameras.camera1 = Make ("camera1");
		cameras.camera2 = Make ("camera2");
		// Start shows camera1 and hides camera2, and each cam call swaps them.
		Frames (1);
		Assert.True (cameras.camera1.activeSelf);
		Assert.False (cameras.camera2.activeSelf);
		cameras.cam ();
		Assert.False (cameras.camera1.activeSelf);
		Assert.True (cameras.camera2.activeSelf);
		cameras.cam ();
		Assert.True (cameras.camera1.activeSelf);
		Assert.False (cameras.camera2.activeSelf);
	}

	[Theory]
	[InlineData (0, "surfaceMaterial")]
	[InlineData (1, "surfaceAlphaMaterial")]
	public void SurfaceGetsItsOwnMaterialCopy (int materialType, string material) {
		// The MarkerScript goes on the cart, and the surface is made the cart's child.
		cart.AddComponent<MarkerScript> ().objectScript = new ObjectScript { materialType = materialType, surfaceOpacity = 0.4f };
		var surface = Make ("surface");
		surface.transform.SetParent (cart.transform);
		surface.AddComponent<SurfaceScript> ();
		var renderer = surface.AddComponent<MeshRenderer> ();
		Frames (1);
		// The renderer gets a copy bearing the Resources name, with surfaceOpacity 0.4 as its
		// alpha; the loaded material, which Resources.Load returns from its cache for the same
		// path, keeps alpha 1.
		Assert.Equal (material, renderer.sharedMaterial.name);
		Assert.Equal (new Color (1, 1, 1, 0.4f), renderer.sharedMaterial.color);
		Assert.Equal (1, ((Material) Resources.Load (material, typeof (Material))).color.a);
	}
}
