/*
 * Each test drives a scene through Host with the same text commands the host reads
 * ("Script.method", "wait seconds", "key name", "ad result", "load scene"). It then checks the
 * objects Host filled, PlayerPrefs and every console line, since the constructor points
 * Console.Out at a fresh StringWriter. Each test calls Host.Load before any command, and that call
 * replaces Host.objects, Host.scripts and the Invoke queue. Time.time is never reset, but Invoke
 * deadlines are relative to it, so waits behave the same in every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-ins and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, through the scripts as the host joins them, each followed by
/// the branches that job rests on.
/// </summary>
public class JobTests {
	/// <summary>
	/// Fixed order for Screens, so its joined string is stable and an equality check also catches a
	/// second canvas left enabled.
	/// </summary>
	static readonly string[] MenuCanvases = { "StartCanvas", "LevelCanvas", "QuitCanvas", "LoadingCanvas", "TruckCanvas", "ShopCanvas" };
	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test; an empty
	/// PlayerPrefs store makes each PlayScreen load look like a first launch.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.pause = false;
		RenderSettings.skybox = null;
		EndingScreen.levelbool = false;
		UnityAdsRewardedButton.here = false;
		Advertisement.nextResult = null;
		Console.SetOut (output);
	}

	/// <summary>
	/// Host.Command swallows exceptions and prints them, so a failing command shows up only as a
	/// missing effect or an extra output line, not as a test error.
	/// </summary>
	static void Run (params string[] commands) {
		foreach (var command in commands) {
			Host.Command (command);
		}
	}
	/// <summary>
	/// Looks only in the currently loaded scene; a name that scene never filled makes the
	/// dictionary indexer throw.
	/// </summary>
	static GameObject Object (string name) {
		return Host.objects[name];
	}
	/// <summary>
	/// Reads only activeInHierarchy; canvases and texts are hidden through Behaviour.enabled, so
	/// those are checked with Get instead.
	/// </summary>
	static bool Shown (string name) {
		return Object (name).activeInHierarchy;
	}
	/// <summary>
	/// The stub's GetComponent adds a component of the asked type when none is there, so this never
	/// returns null even for a type the scene never used.
	/// </summary>
	static T Get<T> (string name) where T : Component {
		return Object (name).GetComponent<T> ();
	}
	/// <summary>
	/// Gives "StartCanvas" when only that canvas is enabled, and for example "LevelCanvas
	/// TruckCanvas" if both were enabled.
	/// </summary>
	static string Screens () {
		return string.Join (" ", MenuCanvases.Where (name => Get<Canvas> (name).enabled));
	}

	// Menu screens
	[Fact]
	public void MenuScreensStepBetweenCanvases () {
		// The banner request is expected during the load itself, as the scripts' Awake and Start
		// run inside Host.Load.
		Host.Load ("PlayScreen");
		Assert.Equal ("StartCanvas", Screens ());
		Assert.Contains ("ad banner requested", output.ToString ());
		Run ("PlayScreen.play");
		Assert.Equal ("TruckCanvas", Screens ());
		Run ("PlayScreen.Select");
		Assert.Equal ("LevelCanvas", Screens ());
		Run ("PlayScreen.LevelbackBtn");
		Assert.Equal ("TruckCanvas", Screens ());
		Run ("PlayScreen.TruckbackBtn");
		Assert.Equal ("StartCanvas", Screens ());
		Run ("PlayScreen.Shop");
		Assert.Equal ("ShopCanvas", Screens ());
		Run ("PlayScreen.ShopBack");
		Assert.Equal ("StartCanvas", Screens ());
		// The key is held for exactly one frame, so Update sees Input.GetKey("escape") once.
		Run ("key escape");
		Assert.Equal ("QuitCanvas", Screens ());
		Run ("PlayScreen.NoBtn");
		Assert.Equal ("StartCanvas", Screens ());
		// Application.Quit prints "quit" and sets Application.quit; EndsWith proves nothing
		// printed after it. Only Host.Main reads that flag, so later tests are unaffected.
		Run ("PlayScreen.YesBtn");
		Assert.EndsWith ("quit" + Environment.NewLine, output.ToString ());
	}

	[Fact]
	public void MenuOpensOnLevelListOnceAfterALevel () {
		// Set before the load so Start sees it; the second assertion shows Start clears it, so
		// only one menu load opens on the level list.
		EndingScreen.levelbool = true;
		Host.Load ("PlayScreen");
		Assert.Equal ("LevelCanvas", Screens ());
		Assert.False (EndingScreen.levelbool);
	}

	// Sound on/off
	[Fact]
	public void SoundSwitchesOffAndOnEverywhere () {
		Host.Load ("PlayScreen");
		Run ("PlayScreen.soud");
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOnOff"));
		Assert.True (AudioListener.pause);
		Assert.True (Shown ("soundoff") && !Shown ("soundon"));
		// With sound off, pressing play and left must print no "sound button" line.
		Run ("PlayScreen.play", "TruckSelection.left");
		Assert.DoesNotContain ("sound button", output.ToString ());

		// Cleared by hand so the next assertion shows that loading Main pauses the listener from
		// the stored SoundOnOff, not from the leftover static flag.
		AudioListener.pause = false;
		Run ("load Main");
		Assert.True (AudioListener.pause);

		// A second soud call turns sound back on and stores 0.
		Run ("load PlayScreen", "PlayScreen.soud", "PlayScreen.play");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOnOff"));
		Assert.False (AudioListener.pause);
		Assert.True (Shown ("soundon") && !Shown ("soundoff"));
		Assert.Contains ("sound button", output.ToString ());
	}

	// First-launch bonus
	[Fact]
	public void FirstLaunchAloneGivesTheBonus () {
		Host.Load ("PlayScreen");
		Assert.Equal (10000, PlayerPrefs.GetInt ("Coin"));
		Assert.True (Shown ("BounasPanel") && !Shown ("NativePanel"));
		Run ("PlayScreen.OkBounasBtn");
		Assert.True (!Shown ("BounasPanel") && Shown ("NativePanel"));
		// The reload keeps the count at 10000 and the panel hidden, so the bonus is granted once
		// per PlayerPrefs store.
		Host.Load ("PlayScreen");
		Assert.Equal (10000, PlayerPrefs.GetInt ("Coin"));
		Assert.False (Shown ("BounasPanel"));
	}

	// Garage
	[Fact]
	public void GarageShowsEachVehicleWithPriceOrSelect () {
		Host.Load ("PlayScreen");
		AssertGarage ("Jeep", true, false, "SelectBtn");
		Run ("TruckSelection.left");
		AssertGarage ("SUV", true, true, "PurchasedBtn");
		// Prices are grouped in thousands here, unlike the Indian grouping of the message further
		// down.
		Assert.Equal ("100,000", Get<Text> ("TruckPrice").text);
		Run ("TruckSelection.left");
		AssertGarage ("Prado", false, true, "PurchasedBtn");
		Assert.Equal ("200,000", Get<Text> ("TruckPrice").text);
		// Selecting while Prado is shown stores 2, and SUV later stores 1, so "player" holds the
		// garage index.
		Run ("TruckSelection.BusSelect");
		Assert.Equal (2, PlayerPrefs.GetInt ("player"));

		// Marks SUV as owned, so stepping back to it shows SelectBtn instead of the purchase
		// button.
		PlayerPrefs.SetInt ("SUV", 1);
		Run ("TruckSelection.Right");
		AssertGarage ("SUV", true, true, "SelectBtn");
		Run ("TruckSelection.BusSelect");
		Assert.Equal (1, PlayerPrefs.GetInt ("player"));
		Run ("TruckSelection.Right");
		AssertGarage ("Jeep", true, false, "SelectBtn");

		PlayerPrefs.SetInt ("Coin", 1234);
		// 0.1 s is 3 frames, enough for Update to copy Coin into CurrentCoins, which shows "1234"
		// without separators.
		Run ("wait 0.1");
		Assert.Equal ("1234", Get<Text> ("CurrentCoins").text);
	}

	/// <summary>
	/// Single(Shown) throws unless exactly one vehicle model, and exactly one of the two buttons,
	/// is active. Host maps PurchaseBtn onto PurchasedBtn, so both names reach one object.
	/// </summary>
	static void AssertGarage (string vehicle, bool left, bool right, string button) {
		Assert.Equal (vehicle, new[] { "Jeep", "SUV", "Prado" }.Single (Shown));
		Assert.Equal ((left, right), (Get<Button> ("leftbtn").interactable, Get<Button> ("rightbtn").interactable));
		Assert.Equal (button, new[] { "SelectBtn", "PurchasedBtn" }.Single (Shown));
	}

	// Buying a vehicle
	[Fact]
	public void BuyingUnlocksTheShownVehicle () {
		Host.Load ("PlayScreen");
		// Set after the load, so the first-launch grant of 10000 doesn't overwrite it; 250000 -
		// 100000 for SUV leaves 150000.
		PlayerPrefs.SetInt ("Coin", 250000);
		Run ("TruckSelection.left", "UnityAdsRewardedButton.Purchased");
		Assert.Equal (1, PlayerPrefs.GetInt ("SUV"));
		Assert.Equal (150000, PlayerPrefs.GetInt ("Coin"));
		Assert.True (Shown ("SelectBtn") && !Shown ("PurchasedBtn"));
	}

	[Fact]
	public void BuyingWithTooFewCoinsChangesNothing () {
		Host.Load ("PlayScreen");
		// One coin short of SUV's 100000, so nothing changes.
		PlayerPrefs.SetInt ("Coin", 99999);
		Run ("TruckSelection.left", "UnityAdsRewardedButton.Purchased");
		Assert.Equal ("1,00,000 Coins Required", Get<Text> ("UnityVideoMsg").text);
		Assert.Equal ((0, 99999), (PlayerPrefs.GetInt ("SUV"), PlayerPrefs.GetInt ("Coin")));
		Assert.True (Shown ("PurchasedBtn") && !Shown ("SelectBtn"));
		// The message is still enabled 0.9 s in and disabled by 1.1 s, so it hides about a second
		// after it appears.
		Run ("wait 0.9");
		Assert.True (Get<Text> ("UnityVideoMsg").enabled);
		Run ("wait 0.2");
		Assert.False (Get<Text> ("UnityVideoMsg").enabled);
		// Adback hides both the purchase button and a message just shown again.
		Run ("UnityAdsRewardedButton.Purchased", "UnityAdsRewardedButton.Adback");
		Assert.False (Shown ("PurchasedBtn") || Get<Text> ("UnityVideoMsg").enabled);
	}

	// Rewarded video
	[Fact]
	public void FinishedVideoAloneRewards () {
		Host.Load ("PlayScreen");
		// "ad finished" sets Advertisement.nextResult, so IsReady is true and Show calls back with
		// Finished. The first-launch 10000 plus a 10000 reward gives 20000.
		Run ("ad finished", "UnityAdsRewardedButton.AdVidShow");
		Assert.Equal (20000, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal ("You are Rewarded with 10000 Coins", Get<Text> ("UnityVideoMsg").text);
		Run ("wait 1.1");
		Assert.False (Get<Text> ("UnityVideoMsg").enabled);
		// A skipped video shows its message but pays nothing.
		Run ("ad skipped", "UnityAdsRewardedButton.AdVidShow");
		Assert.Equal ("Video was skipped.", Get<Text> ("UnityVideoMsg").text);
		Assert.Equal (20000, PlayerPrefs.GetInt ("Coin"));

		// One frame with here set adds another 10000, so the reward is also paid from Update.
		UnityAdsRewardedButton.here = true;
		Run ("wait 0.1");
		Assert.Equal (30000, PlayerPrefs.GetInt ("Coin"));
	}

	[Fact]
	public void NoReadyVideoShowsNothing () {
		Host.Load ("PlayScreen");
		// No "ad" command, so nextResult is null and IsReady is false; coins stay at the launch
		// bonus and no message appears.
		Run ("UnityAdsRewardedButton.AdVidShow");
		Assert.Equal (10000, PlayerPrefs.GetInt ("Coin"));
		Assert.False (Get<Text> ("UnityVideoMsg").enabled);
	}

	// Level choice and unlock
	[Fact]
	public void LevelChoiceUnlocksReachedLevelsAndLoadsMain () {
		PlayerPrefs.SetInt ("LevelNumber", 4);
		Host.Load ("PlayScreen");
		Assert.Equal (4, PlayerPrefs.GetInt ("lockCity"));
		// LevelNumber 4 unlocks buttons 0, 1 and 2. Range(0, 21) matches the 21 entries Fill gives
		// each array.
		Assert.Equal (new[] { 0, 1, 2 }, Enumerable.Range (0, 21).Where (i => Get<Button> ("levelbtn[" + i + "]").interactable));
		// Command calls LoadAsked right after a method, so Main is loaded before the assertion;
		// index 2 is Main in Application.levels.
		Run ("LevelSelection.Level7", "LevelSelection.Game");
		Assert.Equal (7, PlayerPrefs.GetInt ("LevelNumber"));
		Assert.Equal (2, Application.loadedLevel);

		Host.Load ("PlayScreen");
		// Taken before the call, because the scene load inside it replaces Host.objects and the
		// name would then resolve in Main.
		var loading = Get<Canvas> ("LoadingCanvas");
		Run ("PlayScreen.Game");
		Assert.True (loading.enabled);
		Assert.Contains ("ad interstitial shown", output.ToString ());
		Assert.Equal (2, Application.loadedLevel);
	}

	// Level set-up
	[Fact]
	public void IntroLevelFreezesPlayerThenFlashesGauge () {
		// Player 1 selects the Suv model in Main; level 3 is an intro level with a second camera.
		PlayerPrefs.SetInt ("player", 1);
		PlayerPrefs.SetInt ("LevelNumber", 3);
		Host.Load ("Main");
		Assert.True (Shown ("Suv") && !Shown ("Jeep"));
		Assert.Equal (new Vector3 (107, 2, -2200), Object ("Aeroplane").transform.position);
		Assert.Equal (new Vector3 (1500, 0, -6000), Object ("Road").transform.position);
		Assert.Equal (new Vector3 (-90, 0, 0), Object ("Road").transform.rotation.eulerAngles);
		Assert.Equal (new Vector3 (1400, 14, -832), Object ("Evr1").transform.position);
		Assert.Equal (new Vector3 (196, 15, -1650), Object ("CameraSecond").transform.position);
		Assert.True (Shown ("Evr1") && Shown ("Level[3]") && Shown ("CameraSecond") && !Shown ("SliderImage"));
		Assert.Equal (RigidbodyConstraints.FreezeAll, Get<Rigidbody> ("Player").constraints);
		// 1.4 s (42 frames) in the player is still frozen; by 1.6 s it is free, the second camera
		// is gone and the gauge shows.
		Run ("wait 1.4");
		Assert.Equal (RigidbodyConstraints.FreezeAll, Get<Rigidbody> ("Player").constraints);
		Run ("wait 0.2");
		Assert.Equal (RigidbodyConstraints.None, Get<Rigidbody> ("Player").constraints);
		Assert.True (!Shown ("CameraSecond") && Shown ("SliderImage"));
		// The gauge stays until 4.0 s after the load and is hidden by 4.3 s.
		Run ("wait 2.4");
		Assert.True (Shown ("SliderImage"));
		Run ("wait 0.3");
		Assert.False (Shown ("SliderImage"));
	}

	[Fact]
	public void CityLevelWithoutIntroHidesWaterAndShowsGauge () {
		// Level 17 has no intro: the player starts unfrozen, the gauge shows at once and the city
		// skybox is set.
		PlayerPrefs.SetInt ("LevelNumber", 17);
		Host.Load ("Main");
		Assert.True (Shown ("Jeep") && Shown ("Env2") && Shown ("Level[9]") && Shown ("SliderImage"));
		Assert.Equal (new Vector3 (555, -17, 5539), Object ("Env2").transform.position);
		Assert.True (!Shown ("water") && !Shown ("CameraSecond") && !Shown ("Evr1"));
		Assert.Equal ("skyboxCity", RenderSettings.skybox.name);
		Assert.Equal (RigidbodyConstraints.None, Get<Rigidbody> ("Player").constraints);
		Run ("wait 0.1");
		Assert.False (Shown ("brakBtn"));
	}

	// Flight readouts
	[Fact]
	public void ReadoutsFollowHeightAndBrakeShowsLowOnLandingLevel () {
		PlayerPrefs.SetInt ("LevelNumber", 13);
		Host.Load ("Main");
		// Nothing in the stubs moves objects, so the height is set by hand. 9.9 reads as "9" and
		// 250.7 as "250", truncated, and the slider takes the same whole number.
		Object ("Player").transform.position = new Vector3 (0, 9.9f, 0);
		Run ("wait 0.1");
		Assert.Equal ("9", Get<Text> ("Height").text);
		Assert.Equal (9, Get<Slider> ("val").value);
		// On level 13 the brake button shows at low height and hides high up, while level 17 hides
		// it after one frame.
		Assert.True (Shown ("brakBtn"));
		Object ("Player").transform.position = new Vector3 (0, 250.7f, 0);
		Run ("wait 0.1");
		Assert.Equal ("250", Get<Text> ("Height").text);
		Assert.False (Shown ("brakBtn"));
	}

	// Briefing
	[Fact]
	public void BriefingGivesTwoTextsAndClipsThenHidesBanner () {
		PlayerPrefs.SetInt ("LevelNumber", 2);
		Host.Load ("Main");
		Assert.True (Shown ("DownImageText"));
		Assert.Equal ("Captain, Move Through cylindrical checkpoints ", Get<Text> ("Instruction").text);
		// The sound line names the source object and the clip, which Fill named "First[2]" with a
		// length of 3 s.
		Assert.Contains ("sound LevelAudios First[2]", output.ToString ());
		// The second text and clip come between 4.9 s and 5.1 s after the load, and the banner
		// stays until between 9.9 s and 10.1 s.
		Run ("wait 4.9");
		Assert.DoesNotContain ("Second[2]", output.ToString ());
		Run ("wait 0.2");
		Assert.Equal ("Captain, Give Rescue To man, he is in Danger!", Get<Text> ("Instruction").text);
		Assert.Contains ("sound LevelAudios Second[2]", output.ToString ());
		Run ("wait 4.8");
		Assert.True (Shown ("DownImageText"));
		Run ("wait 0.2");
		Assert.False (Shown ("DownImageText"));
	}

	[Fact]
	public void BriefingClipIsSkippedWhileASoundPlays () {
		PlayerPrefs.SetInt ("LevelNumber", 4);
		Host.Load ("Main");
		// A 10 s clip keeps this source playing past the 5 s mark; Fill's 3 s briefing clips have
		// already ended by then.
		var win = Get<AudioSource> ("youwin");
		win.clip = new AudioClip { name = "win", length = 10 };
		win.Play ();
		Run ("wait 5.1");
		// The second text still appears, but its clip is not played while another sound plays.
		Assert.Equal ("You need to collect water, Fly through Ring to collect water", Get<Text> ("Instruction").text);
		Assert.DoesNotContain ("Second[4]", output.ToString ());
	}

	// Pause and quit in flight
	[Fact]
	public void PauseResumeRestartAndLeaveFlight () {
		Host.Load ("Main");
		Run ("PauseSetting.pause");
		// The test accepts any timeScale below 0.001, which in the stub almost stops Time.time and
		// so every Invoke.
		Assert.True (Time.timeScale < 0.001f && Get<Canvas> ("pauseCanvas").enabled);
		Run ("PauseSetting.Resume");
		Assert.True (Time.timeScale == 1 && !Get<Canvas> ("pauseCanvas").enabled && Get<Canvas> ("RCCCanvas").enabled);
		Run ("key escape");
		Assert.True (Time.timeScale < 0.001f && Get<Canvas> ("QuitCanvas").enabled);
		Run ("PauseSetting.NoBtn");
		Assert.True (Time.timeScale == 1 && !Get<Canvas> ("QuitCanvas").enabled);
		Run ("PauseSetting.Restart");
		// Splitting on "scene Main" yields one more piece than there are loads, so 2 means the
		// restart reloaded Main once.
		Assert.Equal (2, output.ToString ().Split ("scene Main").Length - 1);
		Run ("PauseSetting.MainMenu");
		// MainMenu loads scene 0 and stores DestroyBackground 1; it is reset to 0 so YesBtn's own
		// write is checked next.
		Assert.Equal ((0, 1), (Application.loadedLevel, PlayerPrefs.GetInt ("DestroyBackground")));
		PlayerPrefs.SetInt ("DestroyBackground", 0);
		Run ("load Main", "PauseSetting.YesBtn");
		Assert.Equal ((0, 1), (Application.loadedLevel, PlayerPrefs.GetInt ("DestroyBackground")));
		Run ("load Main", "PauseSetting.NextLevel");
		// Level 1 in build order is PlayScreen.
		Assert.Equal (1, Application.loadedLevel);
	}

	// Store and cross-promotion links
	[Fact]
	public void EachLinkOpensItsOwnAddress () {
		Host.Load ("PlayScreen");
		// PauseSetting exists only in Main, hence the load in the middle; the expected list pairs
		// each command, in order, with its address.
		Run ("PlayScreen.Rate", "PlayScreen.MoreGames", "PlayScreen.pradoLandelio", "PlayScreen.ChinaBusLandelio",
			"PlayScreen.BusTrafficjunaid", "PlayScreen.PradoNorrinex", "PlayScreen.TruckNorrinex", "load Main",
			"PauseSetting.Rate", "PauseSetting.SUV", "PauseSetting.Bus", "PauseSetting.QuadBradenix", "PauseSetting.JeepNorrinex");
		// Stripped from each "open" line, so only the part after the store path is compared.
		var store = "open https://play.google.com/store/apps/";
		Assert.Equal (new[] { "details?id=com.example.flight.pilot", "developer?id=ZenlaLio", "details?id=com.example.offroad.suv",
			"details?id=com.example.elevated.bus", "details?id=com.example.bus.racing", "details?id=com.example.extreme.suv",
			"details?id=com.example.mountain.truck&hl=en", "details?id=com.example.flight.pilot", "details?id=com.example.offroad.suv",
			"details?id=com.example.elevated.bus", "details?id=com.example.atv.rider", "details?id=com.example.extreme.suv" },
			output.ToString ().Split (Environment.NewLine).Where (line => line.StartsWith ("open ")).Select (line => line.Replace (store, "")));
	}

	// Share a screenshot
	[Fact]
	public void ScreenshotIsSavedAsPngAndSentByIntent () {
		var path = Application.persistentDataPath + "/ZENLALIO/GamePromo.png";
		// Deleted first, so reading the file proves this run wrote it.
		if (File.Exists (path)) {
			File.Delete (path);
		}
		Host.Load ("Main");
		Run ("ShareImage.takeScreenShotAndShare");
		var png = File.ReadAllBytes (path);
		// Every PNG starts with the byte 0x89 followed by "PNG".
		Assert.Equal (new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take (4));
		// Bytes 16 to 19 hold the IHDR width, big-endian, so the low two bytes give 1280.
		Assert.Equal (Screen.width, (png[18] << 8) | png[19]);
		Assert.False (Shown ("promos"));
		// The printed intent follows "startActivity(", and AndroidJavaObject.ToString lists every
		// call made on it.
		var sent = output.ToString ().Split ("startActivity(")[1];
		Assert.Contains ("setAction(android.content.Intent.ACTION_SEND)", sent);
		Assert.Contains ("EXTRA_STREAM, androidx.core.content.FileProvider.getUriForFile(com.unity3d.player.UnityPlayer.currentActivity, "
			+ Application.identifier + ".fileprovider, java.io.File(" + path + "))", sent);
		// The value 1 comes from the stub's constants table for FLAG_GRANT_READ_URI_PERMISSION.
		Assert.Contains ("addFlags(1)", sent);
		Assert.Contains ("EXTRA_TEXT, Download and play top game from PlayStore.Link: \nhttps://play.google.com/store/apps/details?id=com.example.flight.pilot", sent);
		// Only checks that the subject starts with a word character.
		Assert.Matches ("EXTRA_SUBJECT, \\w", sent);
		Assert.Contains ("setType(image/png)", sent);
	}
}
