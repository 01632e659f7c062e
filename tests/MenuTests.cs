/*
 * Checks the menu scripts, each built on a fresh engine: level select, the level buttons, the
 * horse unlock, the sound toggle, the progress saved by the complete panel, and the loading bar.
 * The constructor points BuildScene at a field, so tests can see which scene a button or the
 * loading bar asked for, and when.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {
	int built = -1;

	/// <summary>
	/// built keeps the last scene index the engine built, or -1 while none has been built.
	/// </summary>
	public MenuTests () { Engine.BuildScene = level => built = level; }

	Levels LevelSelect () {
		var levels = Make ("levels").AddComponent<Levels> ();
		levels.gameObject.AddComponent<AudioSource> ().clip = new AudioClip { length = 0.25f };
		levels.LoadingPanel = Make ("loading", false);
		levels.lockImages = new [] { Make ("lock1"), Make ("lock2"), Make ("lock3") };
		return levels;
	}

	[Fact]
	public void LevelSelectHidesLocksAndLoadsTheLevel () {
		// A saved count of 2 hides the first two locks and leaves the third.
		PlayerPrefs.SetInt ("count", 2);
		var levels = LevelSelect ();
		Frames (1);
		Assert.Equal (new [] { false, false, true }, levels.lockImages.Select (image => image.activeSelf));
		levels.Level1 ();
		// The menu stays until the click has played, as the load unloads its sound.
		Frames (1);
		Assert.Equal (-1, built);
		// The load comes on the third frame, with the 0.25 s click playing and the loading panel
		// still hidden for level 1.
		Frames (2);
		Assert.Equal (1, built);
		Assert.Equal (1, Levels.levelno);
		Assert.True (levels.GetComponent<AudioSource> ().isPlaying);
		Assert.False (levels.LoadingPanel.activeSelf);
	}

	[Fact]
	public void LaterLevelsShowTheLoadingPanel () {
		var levels = LevelSelect ();
		Frames (1);
		// Level10, unlike Level1, shows the loading panel at once; it also builds scene 1, with
		// levelno 10.
		levels.Level10 ();
		Assert.True (levels.LoadingPanel.activeSelf);
		Frames (3);
		Assert.Equal (1, built);
		Assert.Equal (10, Levels.levelno);
	}

	[Fact]
	public void LevelButtonsOpenUpToTheSavedLevel () {
		// With 3 saved, the buttons at index 1 and 2 open, while the first button and those past
		// the saved level stay closed.
		PlayerPrefs.SetInt ("levels", 3);
		var panel = Make ("LevelsPanel");
		var buttons = Enumerable.Range (1, 5).Select (level => Make ("level" + level).AddComponent<Button> ()).ToArray ();
		foreach (var button in buttons) {
			button.interactable = false;
			button.transform.SetParent (panel.transform);
		}
		Make ("menu").AddComponent<level_image> ().LevelsPanel = panel;
		Frames (1);
		Assert.Equal (new [] { false, true, true, false, false }, buttons.Select (button => button.interactable));
	}

	[Theory]
	[InlineData (9, true)]
	[InlineData (10, false)]
	public void HorseUnlocksAtTenLives (int life, bool locked) {
		// With 9 lives the lock overlay stays shown, and with 10 it is hidden.
		PlayerPrefs.SetInt ("life", life);
		var overlay = Make ("Horse_Unlock");
		Make ("menu").AddComponent<HorseUnlock> ().Horse_Unlock = overlay;
		Frames (1);
		Assert.Equal (locked, overlay.activeSelf);
	}

	[Fact]
	public void SoundToggleSetsTheListenerAndTheChoice () {
		// Enabling the toggle pauses the listener and saves choice 1; disabling it unpauses the
		// listener and saves 2.
		main_menu.VolumeOff = 0;
		var toggle = Make ("sound", false);
		toggle.AddComponent<audioONOFF> ();
		Frames (1);
		toggle.SetActive (true);
		Assert.True (AudioListener.pause);
		Assert.Equal (1, main_menu.VolumeOff);
		toggle.SetActive (false);
		Assert.False (AudioListener.pause);
		Assert.Equal (2, main_menu.VolumeOff);
	}

	[Fact]
	public void CompletePanelRaisesTheSavedLevelOnly () {
		// Finishing with levelno 3 saves 4, and a later, lower level does not lower it; with
		// Unlock2 on and Unlock1 off, levels1 gets levelno plus one, which is 2. Unlock1 is set
		// back at the end because Engine.Reset does not restore these statics.
		LevelsSelection.Unlock2 = false;
		Levels.levelno = 3;
		var panel = Make ("level_complete", false);
		panel.AddComponent<levelunlock> ();
		Frames (1);
		panel.SetActive (true);
		Assert.Equal (4, PlayerPrefs.GetInt ("levels"));
		Levels.levelno = 1;
		panel.SetActive (false);
		panel.SetActive (true);
		Assert.Equal (4, PlayerPrefs.GetInt ("levels"));
		LevelsSelection.Unlock1 = false;
		LevelsSelection.Unlock2 = true;
		panel.SetActive (false);
		panel.SetActive (true);
		Assert.Equal (2, PlayerPrefs.GetInt ("levels1"));
		LevelsSelection.Unlock1 = true;
	}

	[Fact]
	public void LoadingFillsTheBarThenLoads () {
		// Debug.Log writes to the console, so the captured output shows the ad calls.
		var log = new StringWriter ();
		Console.SetOut (log);
		var loading = Make ("loading").AddComponent<Loading> ();
		loading.FillImage = Make ("bar").AddComponent<Image> ();
		loading.FillImage.fillAmount = 0.5f;
		loading.Fill = Make ("percent").AddComponent<Text> ();
		Frames (1);
		Assert.Equal ("00%", loading.Fill.text);
		Assert.Contains ("native large top left", log.ToString ());
		Assert.Contains ("native small top right", log.ToString ());
		// Start shows 00% whatever fillAmount held before; 77 frames later the bar shows 99% with
		// no load yet, and the 78th frame shows 100% and builds scene 1.
		Frames (76);
		Assert.Equal ("99%", loading.Fill.text);
		Assert.Equal (-1, built);
		Frames (1);
		Assert.Equal ("100%", loading.Fill.text);
		Assert.Equal (1, built);
	}
}
