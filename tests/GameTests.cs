/*
 * Drives the host's scenes as a player would. Each test loads a scene through Play, feeds
 * Host.Command lines and reads objects back through Host.Get, asserting on positions, components,
 * static scores and the PlayerPrefs file. The constructor resets saved prefs, the random seed,
 * touch input and ad readiness before every test, because all of these are static and outlive a
 * test. Tests run one at a time because of that shared state.
 */
using System;
using System.IO;
using System.Linq;
using Together;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, then the rules they rest on: each plays the scenes as the
/// start builds them, with its commands.
/// </summary>
public class GameTests
{
	public GameTests ()
	{
		// Deletes PlayerPrefs.txt and clears the cached values, so saved gold, scores and counts
		// start at zero.
		PlayerPrefs.DeleteAll ();
		// Seed 7 makes the random draws repeat from run to run.
		UnityEngine.Random.InitState (7);
		Input.touchCount = 0;
		TGSDK.adReady = true;
		// Calling Register again still leaves a single handler, because it removes its handler
		// before adding it.
		Host.Register ();
	}

	/// <summary>
	/// The first frame runs Start on every behaviour before the commands.
	/// </summary>
	static void Play (string scene, params string[] commands)
	{
		SceneManager.LoadScene (scene);
		Do ("frames 1");
		Do (commands);
	}

	static void Do (params string[] commands)
	{
		foreach (string command in commands) {
			Host.Command (command);
		}
	}

	/// <summary>
	/// Throws NullReferenceException when no object has that name.
	/// </summary>
	static T Of<T> (string name)
	{
		return Host.Get (name).GetComponent<T> ();
	}

	static Vector3 At (string name)
	{
		return Host.Get (name).transform.position;
	}

	static bool Shown (string name)
	{
		return Host.Get (name).activeSelf;
	}

	[Fact]
	public void ChargingAndLiftingLaunchesAlongTheArrow ()
	{
		Play ("scene_game");
		// Held for 15 frames, the arrow's animator stops and the power image fills.
		Input.touchCount = 1;
		Do ("frames 15");
		Assert.Equal (0, Of<Animator> ("arrow").speed);
		Assert.True (Of<Image> ("power").fillAmount > 0.3f);
		Input.touchCount = 0;
		Do ("frames 1");
		Vector3 v = Of<Rigidbody> ("Player").velocity;
		// The expected speed is 15 frames × 20 / 60 + 3 = 8. It is split along the arrow the host
		// turned to 45°, so x = y = 8 × √0.5 ≈ 5.66.
		Assert.Equal ((15 * 20 / 60f + 3) * (float)Math.Sqrt (0.5), v.x, 2);
		Assert.Equal (v.x, v.y, 4);
		Assert.True (Of<AudioSource> ("jump").isPlaying);
		Assert.Equal (0, Of<Image> ("power").fillAmount);
	}

	[Fact]
	public void JumpNeedsChargeAndGrassAndStopsAtTen ()
	{
		// Five frames with no touch give no jump.
		Play ("scene_game", "frames 5");
		Assert.Equal (0, Of<Rigidbody> ("Player").velocity.x);
		Assert.False (Of<AudioSource> ("jump").isPlaying);
		Do ("touch 60");
		// Sixty frames would charge 60 × 20 / 60 = 20, but the expected 13 is 10 + 3, so the
		// charge stops at 10.
		Assert.Equal (13 * (float)Math.Sqrt (0.5), Of<Rigidbody> ("Player").velocity.x, 3);
		Of<Rigidbody> ("Player").velocity = Vector3.zero;
		// With the velocity zeroed, a second charge without touching grass gives no jump; a stay
		// on grass2 allows one again.
		Do ("touch 10");
		Assert.Equal (0, Of<Rigidbody> ("Player").velocity.x);
		Do ("stay grass2", "touch 10");
		Assert.True (Of<Rigidbody> ("Player").velocity.x > 0);
	}

	[Fact]
	public void LandingScoresAndMovesTheOtherPlatformAhead ()
	{
		Play ("scene_game", "enter grass2");
		Assert.Equal (1, uiManager.zFen);
		Assert.True (onGround.isOnB && !onGround.isOnA);
		Assert.True (Shown ("jianT"));
		Vector3 next = At ("Ground_01");
		// Ground_01 is expected 2.5 to 3.5 ahead of Ground_02 on x, between -1.4 and 3.1 on y, and
		// still full width after one landing.
		Assert.InRange (next.x, At ("Ground_02").x + 2.5f, At ("Ground_02").x + 3.5f);
		Assert.InRange (next.y, -1.4f, 3.1f);
		Assert.Equal (1.5f, Host.Get ("Ground_01").transform.localScale.x);
		Do ("enter grass1");
		Assert.True (onGround.isOnA && !onGround.isOnB);
		Assert.InRange (At ("Ground_02").x, next.x + 2.5f, next.x + 3.5f);
		Do ("enter grass2");
		Assert.Equal (2, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void ALowerScoreKeepsTheSavedBest ()
	{
		// A saved best of 10 outlasts a run of three landings.
		PlayerPrefs.SetInt ("Score", 10);
		Play ("scene_game", "enter grass2", "enter grass1", "enter grass2");
		Assert.Equal (10, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void NarrowPlatformsComeOnlyAfterTenLandings ()
	{
		Play ("scene_game");
		// The first nine landings keep width 1.5. Over the next hundred, the test expects 10 to 45
		// narrow platforms of width 1.
		for (int i = 0; i < 9; i++) {
			Do ("enter grass2");
			Assert.Equal (1.5f, Host.Get ("Ground_01").transform.localScale.x);
		}
		int narrow = 0;
		for (int i = 0; i < 100; i++) {
			Do ("enter grass2");
			narrow += Host.Get ("Ground_01").transform.localScale.x == 1f ? 1 : 0;
		}
		Assert.InRange (narrow, 10, 45);
	}

	[Fact]
	public void FallingFreezesThePlayerAndTakesTheCameraBack ()
	{
		Play ("scene_game", "enter grass2", "frames 120");
		// After 120 frames the camera has settled 1.35 to the right of Ground_02, the platform
		// landed on.
		Assert.Equal (At ("Ground_02").x + 1.35f, At ("Main Camera").x, 1);
		// y -4 is below the death line, and two frames let the fall register.
		Do ("move 2 -4", "frames 2");
		Assert.Equal (RigidbodyConstraints.FreezeAll, Of<Rigidbody> ("Player").constraints);
		Assert.False (Of<AudioSource> ("bgMusic").isPlaying);
		Assert.True (onGround.isDie);
		Assert.False (onGround.isOnA || onGround.isOnB);
		// This is the start position the host gave the camera.
		Assert.Equal ("(1.70, 1.50, -10.00)", At ("Main Camera").ToString ());
		Assert.Equal (0, Of<Animator> ("powerbar").speed);
		Assert.Equal (1, PlayerPrefs.GetInt ("dieScore"));
	}

	[Fact]
	public void TheFifthFallAsksForTheDeathAd ()
	{
		// With three falls saved, the fourth only adds to the count. The fifth shows one ad and
		// resets the count to 0.
		PlayerPrefs.SetInt ("dieScore", 3);
		int shown = TGSDK.adsShown;
		Play ("scene_game", "move 2 -4", "frames 3");
		Assert.Equal (4, PlayerPrefs.GetInt ("dieScore"));
		Assert.Equal (shown, TGSDK.adsShown);
		Play ("scene_game", "move 2 -4", "frames 3");
		Assert.Equal (shown + 1, TGSDK.adsShown);
		Assert.Equal (0, PlayerPrefs.GetInt ("dieScore"));
	}

	[Fact]
	public void SceneryLeapfrogsAndDrifts ()
	{
		// After 59 frames each layer has drifted from where the host placed it: grounds from 0 to
		// -0.5, sky to 0.1, hills to -0.3, and bri from 10 to 9.8.
		Play ("scene_game", "frames 59");
		Assert.Equal (-0.5f, At ("grounds").x, 2);
		Assert.Equal (0.1f, At ("sky").x, 2);
		Assert.Equal (-0.3f, At ("hills").x, 2);
		Assert.Equal (9.8f, At ("bri").x, 2);
		Do ("move 21 0.5", "frames 1");
		// At x 21, cj jumps ahead of cj2 by their 18.73 spacing. cloud1 jumps from 0 to 40, which
		// is cloud2's 20 plus addX 20.
		Assert.Equal (At ("cj2").x + 18.73f, At ("cj").x, 2);
		Assert.Equal (40, At ("cloud1").x, 2);
		float far = At ("far").x, cam = At ("Main Camera").x;
		Do ("enter grass1", "frames 120");
		// far moves half as far as the camera, matching its ParallaxFactor of 2.
		Assert.Equal (far + (At ("Main Camera").x - cam) / 2, At ("far").x, 2);
	}

	[Fact]
	public void GoldDropsAndIsPickedUp ()
	{
		Play ("scene_game");
		int[] drops = new int[2];
		// 400 landings on each grass. The test expects grass1 to drop gold about half the time
		// (160 to 240) and grass2 about a quarter (70 to 130). Each clone is destroyed at once, so
		// the next landing starts without one.
		for (int i = 0; i < 400; i++) {
			foreach (int p in new[] { 0, 1 }) {
				Do (p == 0 ? "enter grass1" : "enter grass2");
				GameObject gold = Host.Get ("gold(Clone)");
				if (gold) {
					drops [p]++;
					Assert.InRange (gold.transform.position.x, At ("Player").x + 0.2f, At ("Player").x + 2.5f);
					Assert.InRange (gold.transform.position.y, At ("Player").y, At ("Player").y + 4);
					UnityEngine.Object.Destroy (gold);
				}
			}
		}
		Assert.InRange (drops [0], 160, 240);
		Assert.InRange (drops [1], 70, 130);
		// Lands on grass1 until a clone appears, then touches it: 3 points, one saved gold, and
		// the clone gone.
		do {
			Do ("enter grass1");
		} while (!Host.Get ("gold(Clone)"));
		int score = uiManager.zFen;
		Do ("enter gold(Clone)");
		Assert.Equal (score + 3, uiManager.zFen);
		Assert.Equal (1, PlayerPrefs.GetInt ("gold"));
		Assert.Null (Host.Get ("gold(Clone)"));
	}

	[Fact]
	public void LeavingAPlatformSwitchesTheColliders ()
	{
		Play ("scene_game", "enter grass1", "stay grass1");
		Assert.True (Of<Collider> ("Ground_01").enabled);
		// After a stay at x 0.3, every platform collider is off. Each exit then turns on the other
		// platform's pair and turns off its own. Leaving grass0 turns off the starting pair.
		Do ("move 0.3 0.5", "stay grass1");
		Assert.DoesNotContain (new[] { "Ground_01", "bg1", "Ground_02", "bg2" }, n => Of<Collider> (n).enabled);
		Do ("exit grass1");
		Assert.False (Of<Collider> ("Ground_01").enabled || Of<Collider> ("bg1").enabled);
		Assert.True (Of<Collider> ("Ground_02").enabled && Of<Collider> ("bg2").enabled);
		Do ("exit grass2");
		Assert.True (Of<Collider> ("Ground_01").enabled && Of<Collider> ("bg1").enabled);
		Assert.False (Of<Collider> ("Ground_02").enabled || Of<Collider> ("bg2").enabled);
		Do ("exit grass0");
		Assert.False (Of<Collider> ("Ground_null").enabled || Of<Collider> ("bg_null").enabled);
	}

	[Fact]
	public void GrassEffectsAndThePetPoseFollowTheChosenPet ()
	{
		// With pet 3 chosen, the test expects sprite pet6 while standing and pet7 after leaving,
		// indexes 2 × 3 and 2 × 3 + 1.
		PlayerPrefs.SetInt ("jsNow", 3);
		Play ("scene_game", "enter grass2");
		// Landing on grass2 plays cao2's animation and the grass sound, with cao stopped.
		Assert.Equal ("cao2", Of<Animator> ("cao2").state);
		Assert.Equal (1, Of<Animator> ("cao2").speed);
		Assert.Equal (0, Of<Animator> ("cao").speed);
		Assert.True (Of<AudioSource> ("caoAudio").isPlaying);
		Do ("stay grass2", "frames 1");
		Assert.Equal ("pet6", Of<SpriteRenderer> ("tu").sprite.name);
		Assert.False (Shown ("efs") || Shown ("efs2"));
		Do ("exit grass2", "frames 1");
		Assert.Equal ("pet7", Of<SpriteRenderer> ("tu").sprite.name);
		Assert.True (Shown ("efs2") && !Shown ("efs"));
		Assert.Equal ("jump_effs2", Of<Animator> ("efs2").state);
	}

	[Fact]
	public void PowerScoreSpeedsThePowerBarAndShowsTheLongSceneryOnce ()
	{
		Play ("scene_game");
		// 49 points leave the bar at speed 1 and 51 give speed 2; a touch stops it.
		uiManager.Instance.AddScore (49);
		Do ("frames 1");
		Assert.Equal (1, Of<Animator> ("powerbar").speed);
		uiManager.Instance.AddScore (2);
		Do ("frames 1");
		Assert.Equal (2, Of<Animator> ("powerbar").speed);
		Input.touchCount = 1;
		Do ("frames 1");
		Assert.Equal (0, Of<Animator> ("powerbar").speed);
		Input.touchCount = 0;
		// Lands until long1 shows, then expects it 10 ahead of the player and moving back toward
		// it. Moving far ahead hides it, and a hundred more landings never show it again.
		while (!Shown ("long1")) {
			Do ("enter grass2", "frames 1");
		}
		Assert.Equal (At ("Player").x + 10, At ("long1").x, 1);
		Assert.Equal (1, Of<Animator> ("long").speed);
		Do ("frames 30");
		Assert.True (At ("long1").x < At ("Player").x + 10);
		Do ("move 20 0.5", "frames 1");
		Assert.False (Shown ("long1") || Shown ("brilong"));
		Do ("move 0 0.5");
		for (int i = 0; i < 100; i++) {
			Do ("enter grass2", "frames 1");
			Assert.False (Shown ("long1"));
		}
	}

	[Fact]
	public void NightStartTakesTheNightScenery ()
	{
		try {
			// 22 local gives a night start and 12 a day start; the finally restores the time zone.
			SetHour (22);
			Play ("scene_game");
			Assert.Equal ("night", RenderSettings.skybox.name);
			Assert.Equal ("night3", Of<SpriteRenderer> ("cj").sprite.name);
			Assert.Equal ("night5", Of<Image> ("gameover").sprite.name);
			RenderSettings.skybox = null;
			SetHour (12);
			Play ("scene_game");
			Assert.Null (RenderSettings.skybox);
			Assert.Null (Of<SpriteRenderer> ("cj").sprite);
		} finally {
			Environment.SetEnvironmentVariable ("TZ", null);
			TimeZoneInfo.ClearCachedData ();
		}
	}

	/// <summary>
	/// Sets TZ to a fixed-offset zone whose local hour is the one asked for. Etc/GMT names reverse
	/// the sign, so hour 22 at 15 UTC gives offset 7 and Etc/GMT-7. Offsets above 14 wrap to
	/// negative: hour 12 at 20 UTC gives 16, then -8, and Etc/GMT+8.
	/// </summary>
	static void SetHour (int hour)
	{
		int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
		offset = offset > 14 ? offset - 24 : offset;
		Environment.SetEnvironmentVariable ("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs (offset));
		// ClearCachedData makes TimeZoneInfo.Local read TZ again.
		TimeZoneInfo.ClearCachedData ();
	}

	[Fact]
	public void RestartPutsBackTheLastFrame ()
	{
		// The frame played at (4, 2) after landing on grass1 is what restart restores. It puts
		// back that position and score 1, undoing the later move and the score set to 50.
		Play ("scene_game", "enter grass1", "move 4 2", "frames 1", "move 9 9");
		uiManager.zFen = 50;
		Do ("click restart");
		Assert.Equal ("(4.00, 2.00, 0.00)", At ("Player").ToString ());
		Assert.Equal (1, uiManager.zFen);
		// A fall is not recorded: restart puts the Player back above the death line.
		Do ("frames 1", "move 5 -4", "frames 1", "click restart");
		Assert.Equal ("(4.00, 2.00, 0.00)", At ("Player").ToString ());
	}

	[Fact]
	public void FrameRateIsUnlocked ()
	{
		Application.targetFrameRate = 30;
		Play ("Scene_star");
		Assert.Equal (-1, Application.targetFrameRate);
	}

	[Fact]
	public void AddScoreAddsToBothScoresAndShowsIt ()
	{
		Play ("scene_game");
		uiManager.Instance.AddScore (5);
		Assert.Equal (5, uiManager.zFen);
		Assert.Equal (5, uiManager.powerUse);
		Assert.Equal ("5", Of<Text> ("score").text);
	}

	[Fact]
	public void PlayLoadsTheGameThroughTheLoadingScene ()
	{
		// After 60 frames the loading scene is open, with the slider part way and the text showing
		// its value as a whole percent.
		Play ("Scene_star", "click play", "frames 60");
		Assert.Equal ("scene_loding", SceneManager.GetActiveScene ().name);
		Assert.InRange (Of<Slider> ("slider").value, 0.1f, 0.99f);
		Assert.Equal ((int)(Of<Slider> ("slider").value * 100) + "%", Of<Text> ("percent").text);
		// 200 more frames let the load finish and open scene_game.
		Do ("frames 200");
		Assert.Equal ("scene_game", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void TheAdButtonPaysThirtyGoldAndTheLogoFollowsReadiness ()
	{
		int shown = TGSDK.adsShown;
		Play ("Scene_star");
		Assert.True (Shown ("adlogo"));
		// Two clicks show two ads and pay 30 gold each.
		Do ("click ad", "click ad");
		Assert.Equal (60, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (shown + 2, TGSDK.adsShown);
		// With no ad ready, a fresh start scene hides the logo.
		TGSDK.adReady = false;
		Play ("Scene_star", "frames 1");
		Assert.False (Shown ("adlogo"));
	}

	[Fact]
	public void ThePrizeMachineSellsADrawForAHundredGold ()
	{
		// 99 gold is one short of a draw, so buy becomes non-interactable and takes nothing.
		PlayerPrefs.SetInt ("gold", 99);
		Play ("scene_niu", "click buy");
		Assert.False (Of<Button> ("buy").interactable);
		Assert.Equal (99, PlayerPrefs.GetInt ("gold"));
		// The ad pays 30, for 129 in all, enough for a draw.
		Do ("click adbuy");
		Assert.Equal (129, PlayerPrefs.GetInt ("gold"));
		Assert.True (Of<Button> ("buy").interactable);
		Do ("click buy");
		// A draw costs 100, leaving 29. A gold result, jiangpin 0, pays 70 back, giving 99.
		Assert.Equal (js_chou.jiangpin == 0 ? 99 : 29, PlayerPrefs.GetInt ("gold"));
		Assert.True (!Shown ("buy") && Shown ("spin") && Of<Animator> ("ball").GetBool ("yuan"));
		// The result panel appears between 170 and 190 frames after the draw.
		Do ("frames 170");
		Assert.False (Shown ("result"));
		Do ("frames 20");
		Assert.True (Shown ("result"));
		Do ("click close");
		Assert.True (Shown ("buy") && !Shown ("result") && !Shown ("spin"));
		Do ("click right");
		Assert.True (Shown ("zong_z") && !Shown ("zong_y"));
		Do ("click left");
		Assert.True (!Shown ("zong_z") && Shown ("zong_y"));
		Assert.True (Shown ("niuAdLogo"));
		Do ("click home");
		Assert.Equal ("Scene_star", SceneManager.GetActiveScene ().name);
		// Exactly 100 gold is enough to buy, and with no ad ready the machine's ad logo is hidden.
		PlayerPrefs.SetInt ("gold", 100);
		TGSDK.adReady = false;
		Play ("scene_niu");
		Assert.True (Of<Button> ("buy").interactable);
		Assert.False (Shown ("niuAdLogo"));
	}

	[Fact]
	public void EachTierOfTheRollComesUp ()
	{
		PlayerPrefs.SetInt ("gold", 100000);
		Play ("scene_niu");
		// The console is captured to check that all four tiers, printed as jp= and a number, come
		// up in 100 draws.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			for (int i = 0; i < 100; i++) {
				Do ("click buy", "click close");
			}
		} finally {
			Console.SetOut (console);
		}
		foreach (string tier in new[] { "jp=0", "jp=1", "jp=2", "jp=3" }) {
			Assert.Contains (tier, printed.ToString ());
		}
	}

	[Fact]
	public void AGoldResultPaysSeventyAndCountsTowardTheGuarantee ()
	{
		// Draws until a gold result. choudan alone pays 70 and adds one to both nabZ and nabZ78.
		do {
			PlayerPrefs.SetInt ("gold", 100);
			PlayerPrefs.SetInt ("nabZ", 2);
			PlayerPrefs.SetInt ("nabZ78", 20);
			js_chou.choudan ();
		} while (js_chou.jiangpin != 0);
		Assert.Equal (170, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (3, PlayerPrefs.GetInt ("nabZ"));
		Assert.Equal (21, PlayerPrefs.GetInt ("nabZ78"));
	}

	[Fact]
	public void AfterEightGoldResultsTheDrawIsAPet ()
	{
		// With nabZ at 8 the draw is a pet, 1 to 6, and nabZ restarts. One of the five pet flags
		// read back is set.
		PlayerPrefs.SetInt ("nabZ", 8);
		js_chou.choudan ();
		Assert.InRange (js_chou.jiangpin, 1, 6);
		Assert.Equal (0, PlayerPrefs.GetInt ("nabZ"));
		niu_data.readJiangPin ();
		Assert.Equal (1, new[] { niu_data.gjs_tu2, niu_data.gjs_wa1, niu_data.gjs_wa2, niu_data.gjs_shu, niu_data.gjs_xiong }.Max ());
	}

	[Fact]
	public void FiftyGoldResultsGivePrizeSevenAndStartBothCountsAgain ()
	{
		PlayerPrefs.SetInt ("nabZ", 8);
		PlayerPrefs.SetInt ("nabZ78", 50);
		js_chou.choudan ();
		Assert.Equal (7, js_chou.jiangpin);
		Assert.Equal (1, PlayerPrefs.GetInt ("tu3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("nabZ"));
		Assert.Equal (0, PlayerPrefs.GetInt ("nabZ78"));
	}

	[Fact]
	public void OnlyUnlockedPetsCanBeChosenAndTheChoiceIsHighlighted ()
	{
		PlayerPrefs.SetInt ("tu3", 1);
		// tu3 is unlocked and tu2 is not. Clicking tu2 saves nothing and leaves it
		// non-interactable, with tu1 highlighted as js17.
		Play ("scene_niu", "frames 1", "click tu2");
		Assert.False (Of<Button> ("tu2").interactable);
		Assert.Equal (0, PlayerPrefs.GetInt ("jsNow"));
		Assert.Equal ("js17", Of<Image> ("tu1").sprite.name);
		// Choosing tu3 saves 2 as jsNow and moves the highlight: tu3 shows js1 and tu1 shows js16.
		Do ("click tu3", "frames 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("jsNow"));
		Assert.Equal ("js1", Of<Image> ("tu3").sprite.name);
		Assert.Equal ("js16", Of<Image> ("tu1").sprite.name);
		PlayerPrefs.SetInt ("gold", 100);
		PlayerPrefs.SetInt ("nabZ", 8);
		PlayerPrefs.SetInt ("nabZ78", 50);
		Do ("click adbuy", "click buy", "frames 1");
		Assert.Equal ("js1", Of<Image> ("prize").sprite.name);
	}

	[Fact]
	public void SkinSavesStoreTheNamedSkinAndTheChoice ()
	{
		// Skin 5 is the named skin, and only its flag is saved, so pifu_04 stays 0 even though
		// pi_04 is 1.
		ShopState.shop_p_number = 5;
		ShopState.pi_05 = 1;
		ShopState.pi_04 = 1;
		SaveData.pisave ();
		Assert.Equal (1, PlayerPrefs.GetInt ("pifu_05"));
		Assert.Equal (0, PlayerPrefs.GetInt ("pifu_04"));
		SaveData.OwnedSkin05 = 0;
		SaveData.readpi ();
		Assert.Equal (1, SaveData.OwnedSkin05);
		ShopState.chosepi = 3;
		SaveData.savechosepi ();
		SaveData.readchose ();
		Assert.Equal (3, SaveData.chosep);
	}
}
