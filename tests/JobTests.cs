// One test for each job in ../shared/JOBS.md, driven as the start drives the scripts: scenes
// loaded by its loader, frames run from typed lines, and what a player gets checked.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The scenes, PlayerPrefs, Time, Screen and the scripts' static flags live in statics shared by
/// every test. The assembly attribute turns off parallel runs, and the constructor puts the shared
/// values back before each test.
/// </summary>
public class JobTests {
	StringWriter output = new StringWriter ();

	public JobTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 800;
		// This static flag keeps its value across scene loads and earlier tests, so it must be
		// cleared here. The start-up interstitial test relies on this.
		HeyMainCalling.@bool = false;
		// Every line printed by the stubs and by Frame lands in this writer. xUnit builds a new
		// instance for each test, so Count sees only the current test's output.
		Console.SetOut (output);
	}

	static void Frame (params string[] lines) {
		foreach (string line in lines)
			Scene.Frame (line);
	}

	static T Find<T> () {
		// First throws when no component of type T is in the loaded scene, so a wrong scene fails
		// the test at once.
		return Scene.objects.SelectMany (o => o.components).OfType<T> ().First ();
	}

	static GameObject Named (string name) {
		// Objects are named after their script type or the field that made them. Find gives null
		// when none matches.
		return Scene.objects.Find (o => o.name == name);
	}

	int Count (string said) {
		// This counts only whole lines equal to the text, so a line that merely contains it is not
		// counted.
		return output.ToString ().Split ('\n').Count (line => line == said);
	}

	[Fact]
	public void TitleScreenShowsBannerPlaysMusicAndRunsItsButtons () {
		Scene.Load ("main menu");
		MainUI title = Find<MainUI> ();
		Assert.True (title.audio.isPlaying);
		// Each typed line is its own frame, and the stub's Button tests the click against each
		// Rect. After these four clicks, the expected result is that Sound and Music are both 1
		// and the music has stopped.
		Frame ("click 100 760", "click 1100 760", "click 600 650", "click 720 650");
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
		Assert.False (title.audio.isPlaying);
		Frame ("click 720 650", "key Escape", "click 600 550");
		Assert.True (title.audio.isPlaying);
		Assert.Equal (1, Count ("banner shown at top"));
		Assert.Equal (1, Count ("opens https://play.google.com/store/apps/details?id=belronia.real.basket.ball.full.game"));
		Assert.Equal (1, Count ("opens https://play.google.com/store/apps/developer?id=Belronia"));
		Assert.Equal (1, Count ("quits"));
		// Frame reloads the scene at the end of any frame in which loadedLevelName changed, so
		// this checks the last level the menu asked for.
		Assert.Equal ("main_menu 2", Application.loadedLevelName);
	}

	[Fact]
	public void StartUpInterstitialShowsOnceAndNotAfterCallHZ () {
		Scene.Load ("main menu");
		Frame ("", "");
		Assert.Equal (1, Count ("HZInterstitialAd shown"));
		// Output is kept from the first load, so a count still at 1 after this second load means
		// Call_HZ showed no second interstitial.
		HeyMainCalling.@bool = false;
		Scene.Load ("main menu");
		Frame ("send Call_HZ", "");
		Assert.Equal (1, Count ("HZInterstitialAd shown"));
	}

	[Fact]
	public void TeamPickerWrapsShowsNamesAndWritesKits () {
		// This is set before Load so that the picker's Start already reads Music as 1. The test
		// then expects its audio not to play.
		PlayerPrefs.SetInt ("Music", 1);
		Scene.Load ("main_menu 2");
		c picker = Find<c> ();
		Assert.False (picker.audio.isPlaying);
		// The first pair of clicks ends with both indexes at 3 and the second pair with both at 0.
		// Both indexes therefore wrap within the four entries that Scene.Fill puts in each array.
		Frame ("click 220 550", "click 960 550");
		Assert.Equal (3, picker.n);
		Assert.Equal (3, picker.k);
		Frame ("click 220 320", "click 960 320");
		Assert.Equal (0, picker.n);
		Assert.Equal (0, picker.k);
		Frame ("click 220 320", "click 960 320", "click 960 320");
		// GUI.drawn holds only the last frame's draws, and the stub's Label wraps text in quotes.
		// From 0, one home click and two away clicks give n 1 and k 2, which draws "Team 2" and
		// "Team 3".
		Assert.Equal (new[] { "\"Team 2\"", "\"Team 3\"" }, GUI.drawn.Where (d => d.StartsWith ("\"")));
		Frame ("click 1100 760");
		// The home and away materials at the chosen indexes, 1 and 2, are expected to hold those
		// same kit textures, not copies.
		Assert.Same (picker.player_kit_texture[1], picker.home_player_mat[1].mainTexture);
		Assert.Same (picker.player_kit_texture[2], picker.away_player_mat[2].mainTexture);
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
		Scene.Load ("main_menu 2");
		Frame ("click 100 760");
		Assert.Equal ("main menu", Application.loadedLevelName);
	}

	// On a 1920x1200 screen each click lands on a button only once AutoResize scales it by 1.5.
	[Fact]
	public void PauseOverlayPausesAndResumesByKeyAndButton () {
		Screen.width = 1920;
		Screen.height = 1200;
		Scene.Load ("Basket_Match");
		Frame ("key Escape");
		Assert.Equal (0, Time.timeScale);
		Frame ("key Escape");
		Assert.Equal (1, Time.timeScale);
		Frame ("click 100 100");
		Assert.Equal (0, Time.timeScale);
		Frame ("click 1000 500");
		Assert.Equal (1, Time.timeScale);
		// The click at 100 100 pauses again. The second click is expected to leave time running
		// and load the team picker.
		Frame ("click 100 100", "click 1000 650");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("main_menu 2", Application.loadedLevelName);
	}

	/// <summary>
	/// Load falls back to the script of that name when no scene has it, so each game-over screen
	/// runs on its own.
	/// </summary>
	[Theory]
	[InlineData ("Game_over_win", "HZInterstitialAd shown")]
	[InlineData ("Gmae_over_tie", "HZInterstitialAd shown")]
	[InlineData ("Game_over_loose", "HZVideoAd shown")]
	public void GameOverShowsItsAdPlaysMusicAndLeaves (string screen, string ad) {
		Scene.Load (screen);
		// Add names the object after its type, and components[0] is the only script on it. Its
		// music is expected to play straight after Start.
		Assert.True (Named (screen).components[0].audio.isPlaying);
		Frame ("click 500 500");
		Assert.Equal (1, Count (ad));
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
		// The screen is loaded again because the first click already moved the level on.
		Scene.Load (screen);
		Frame ("click 500 600");
		Assert.Equal ("main_menu 2", Application.loadedLevelName);
	}

	[Fact]
	public void AdsAnswerEachMessageAndShowAFetchedVideoOnTheNextFrameOnce () {
		Scene.Load ("heyzap_meditation");
		Frame ("send ShowBanner", "send hidebanner", "send ShowInter", "send IncentiveADS", "send TestSuit");
		// This message is sent outside any frame. No video is expected to show at this point, nor
		// on the empty frame after it.
		Named ("heyzap_meditation").SendMessage ("ShowVideo");
		Assert.Equal (0, Count ("HZVideoAd shown"));
		Frame ("");
		// In the stub, Fetch makes one video available. The next frame is then expected to show it
		// exactly once.
		Heyzap.HZVideoAd.Fetch ();
		Frame ("");
		Assert.Equal (1, Count ("HZVideoAd shown"));
		foreach (string said in new[] { "banner shown at top", "banner hidden", "HZInterstitialAd shown", "HZIncentivizedAd shown", "ad test suite opens" })
			Assert.Equal (1, Count (said));
	}

	[Fact]
	public void BannerShowsAtTheTopAndHides () {
		Scene.Load ("BannerCall");
		Frame ("send ShowBanner", "send hidebanner");
		Assert.Equal (1, Count ("banner shown at top"));
		Assert.Equal (1, Count ("banner hidden"));
	}

	[Fact]
	public void MenuAlternatesTitleAndStepsBackThroughEveryScreen () {
		Scene.Load ("Main_menu");
		Frame ("");
		Assert.Contains ("title2", GUI.drawn);
		// Each wait adds 1 × timeScale seconds to Time.time, so RunInvokes makes the repeating
		// call due. The drawn title switches from title2 to title1 and then back to title2.
		Frame ("wait 1");
		Assert.Contains ("title1", GUI.drawn);
		Frame ("wait 1");
		Assert.Contains ("title2", GUI.drawn);
		Frame ("click 600 450", "");
		Assert.True (Named ("select_car_obj").activeSelf);
		// The pickers after car selection belong to the rest of that game, which sets these flags.
		Main_menu.car_selection = false;
		Main_menu.select_color = true;
		// These flags and the tg value pick the colour screen with gari shown and truk hidden.
		PlayerPrefs.SetInt ("tg", 1);
		Frame ("");
		Assert.True (Named ("select_color_obj").activeSelf);
		Assert.True (Named ("gari").activeSelf);
		Assert.False (Named ("truk").activeSelf);
		// Each Escape steps back one screen: helmet_body first, then car_selection, then isplay.
		// Only the fourth Escape quits.
		Frame ("key Escape");
		Assert.True (Main_menu.helmet_body);
		Frame ("key Escape");
		Assert.True (Main_menu.car_selection);
		Frame ("key Escape");
		Assert.True (Main_menu.isplay);
		Assert.Equal (0, Count ("quits"));
		Frame ("key Escape");
		Assert.Equal (1, Count ("quits"));
	}

	[Fact]
	public void MenuHelpSoundLinksAndBestScore () {
		PlayerPrefs.SetInt ("hscore", 42);
		Scene.Load ("Main_menu");
		// The help button plays the click sound, and the second click closes help. This gives two
		// click sounds.
		Frame ("click 1200 180", "click 5 700");
		Assert.False (Main_menu.ishelp);
		Assert.Equal (2, Count ("click sound mclick"));
		// After these four clicks the sound pref is 1 and no further click sound plays. The two
		// store links each open once, and the play click follows.
		Frame ("click 1200 60", "click 100 450", "click 100 550", "click 600 450");
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (2, Count ("click sound mclick"));
		Assert.Equal (1, Count ("opens market://details?id=com.cymedex.epic.crash.racer"));
		Assert.Equal (1, Count ("opens market://search?q=pub:CymeDex"));
		// The label is expected to show the hscore value of 42 that was set before the load.
		Assert.Contains ("\"BEST SCORE : 42\"", GUI.drawn);
	}

	[Fact]
	public void MMenuDrawsItsButtonAndKapreNothing () {
		Scene.Load ("M_menu");
		Frame ("");
		// The stub's Button records the style's name, so M_menu's frame drew exactly one button,
		// sound_off, and kapre drew nothing at all.
		Assert.Equal (new[] { "sound_off" }, GUI.drawn);
		Scene.Load ("kapre");
		Frame ("");
		Assert.Empty (GUI.drawn);
	}
}
