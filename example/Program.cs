// The start: a console host that plays the engine's part. It builds each scene as it is loaded, with the
// objects, tags, components and wiring that Unity's scene files would hold, loads Scene_star, then reads
// commands from standard input, one a line (see README). It holds no game logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Together;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the console and the tests. Build fills each loaded scene through
/// Make and Wire, which record every object in a table by name. Command then drives frames,
/// triggers, clicks and printouts against that table.
/// </summary>
public static class Host
{
	/// <summary>
	/// Objects of the open scene by name. Each Build clears it, and a later Make with the same name
	/// replaces the earlier entry.
	/// </summary>
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();

	public static void Main ()
	{
		// Register comes first so the sceneLoaded handler is in place when the first scene loads.
		Register ();
		SceneManager.LoadScene ("Scene_star");
		// Reads until standard input ends, when ReadLine gives null.
		for (string line; (line = Console.ReadLine ()) != null;) {
			// A failing command, such as one with a bad number, prints its error and the loop goes
			// on to the next line.
			try {
				Command (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.GetType ().Name + ": " + e.Message);
			}
		}
	}

	/// <summary>
	/// Builds each scene when it is loaded, as Unity does from its scene files.
	/// </summary>
	public static void Register ()
	{
		// Removing before adding keeps a single handler even when Register is called again, as the
		// tests do once per test. Two handlers would build each scene twice.
		SceneManager.sceneLoaded -= Build;
		SceneManager.sceneLoaded += Build;
	}

	/// <summary>
	/// An object of the scene by name, shown or hidden; clones and other objects the scripts make are
	/// found while they are active.
	/// </summary>
	public static GameObject Get (string name)
	{
		// The implicit bool of Object drops destroyed entries, so those fall back to Find, which
		// sees only active objects. A hidden object made by Make is still found through its table
		// entry.
		return objects.TryGetValue (name, out GameObject o) && o ? o : GameObject.Find (name);
	}

	/// <summary>
	/// Makes a new object, named and tagged as given, and registers it in the table. With a parent
	/// it ignores x, y and z and starts at the parent's position.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		// The stub's Transform keeps its local offset, which is zero here, so the child sits on
		// its parent.
		if (parent != null) {
			o.transform.SetParent (parent.transform);
		} else {
			o.transform.position = new Vector3 (x, y, z);
		}
		objects [name] = o;
		return o;
	}

	/// <summary>
	/// Makes a bare object of that name, gives it one component T and returns the component.
	/// </summary>
	static T Make<T> (string name) where T : Component, new()
	{
		return Make (name).AddComponent<T> ();
	}

	/// <summary>
	/// Reuses an object of that name if one exists, otherwise makes it (under parent if given),
	/// then adds the call to its Button, creating the Button if needed. Wiring the same name twice
	/// runs both calls on a click, in the order they were wired.
	/// </summary>
	static void Wire (string button, Action call, GameObject parent = null)
	{
		GameObject o = Get (button) ?? Make (button, parent: parent);
		(o.GetComponent<Button> () ?? o.AddComponent<Button> ()).onClick.AddListener (call);
	}

	/// <summary>
	/// Makes blank sprites named name plus index: Sprites ("pet", 16) gives pet0 to pet15.
	/// </summary>
	static Sprite[] Sprites (string name, int count)
	{
		return Enumerable.Range (0, count).Select (i => new Sprite { name = name + i }).ToArray ();
	}

	static void Build (Scene scene, LoadSceneMode mode)
	{
		// LoadScene has already destroyed the old scene's objects; clearing the table keeps Get
		// from returning them.
		objects.Clear ();
		// Scene names are matched exactly, case included; any other name builds an empty scene.
		if (scene.name == "Scene_star") {
			levelManager menu = Make<levelManager> ("menu");
			// These are lambdas, so the levelManager made above is called only when the button is
			// clicked.
			Wire ("play", () => menu.LoadLoadingLevel ("scene_game"));
			Wire ("shop", () => menu.LoadLoadingLevel ("scene_niu"));
			Wire ("ad", Make<playad> ("ad").playAD);
			GameObject ads = Make ("ads");
			ads.AddComponent<yomob> ();
			ads.AddComponent<loadyomob> ().adlogo = Make ("adlogo");
			Make<FrameRateUnlocker> ("fps");
		}
		// The loading scene's levelManager is handed the slider and percent text.
		if (scene.name == "scene_loding") {
			levelManager loading = Make<levelManager> ("loading");
			loading.lodingSlider = Make<Slider> ("slider");
			loading.lodingText = Make<Text> ("percent");
		}
		if (scene.name == "scene_game") {
			BuildGame ();
		}
		if (scene.name == "scene_niu") {
			BuildNiu ();
		}
	}

	static void BuildGame ()
	{
		// Tagged MainCamera so Camera.main finds it. The tests expect the camera back at this
		// start, (1.7, 1.5, -10), after a fall.
		GameObject cam = Make ("Main Camera", "MainCamera", null, 1.7f, 1.5f, -10);
		cam.AddComponent<Camera> ();
		camera follow = cam.AddComponent<camera> ();

		GameObject player = Make ("Player", "player", null, 0, 0.5f, 0);
		player.AddComponent<BoxCollider> ();
		player.AddComponent<Rigidbody> ();
		JumpController jump = player.AddComponent<JumpController> ();
		// arrow and tu are children of Player, so they move with it.
		GameObject arrow = Make ("arrow", parent: player);
		// Stands in for the arrow's swing animation.
		arrow.transform.eulerAngles = new Vector3 (0, 0, 45);
		jump.jiantou = arrow.transform;
		jump.jiant = arrow;
		jump.annim = arrow.AddComponent<Animator> ();
		GameObject tu = Make ("tu", parent: player);
		tu.AddComponent<Animator> ();
		pifuData pifu = tu.AddComponent<pifuData> ();
		// Sixteen pet sprites, pet0 to pet15.
		pifu.pifu = Sprites ("pet", 16);
		pifu.playerPifu = tu.AddComponent<SpriteRenderer> ();
		jump.power = Make<Image> ("power");
		jump.hold_m = Make<AudioSource> ("hold");
		jump.jump_m = Make<AudioSource> ("jump");
		AudioSource caoAudio = Make<AudioSource> ("caoAudio");
		// Started here so the tests can see it stop on a fall.
		Make<AudioSource> ("bgMusic").Play ();

		// The starting ground, tagged jcao like grass0 beneath it. bg_null is a separate collider,
		// and grass0 is handed it just below.
		GameObject groundNull = Make ("Ground_null", "jcao");
		groundNull.AddComponent<BoxCollider> ();
		groundNull.AddComponent<SpriteRenderer> ();
		Make<BoxCollider> ("bg_null");
		GameObject grass0 = Make ("grass0", "jcao", groundNull);
		grass0.AddComponent<BoxCollider> ();
		levae_norml start = grass0.AddComponent<levae_norml> ();
		start.player = player;
		start.bgNull = Get ("bg_null");

		// jianT and the gold template are made hidden. Get still returns them through the table,
		// but Find and the stub's frames skip them.
		GameObject jianT = Make ("jianT");
		jianT.SetActive (false);
		GameObject gold = Make ("gold");
		gold.AddComponent<BoxCollider> ();
		gold.AddComponent<GoldDis> ();
		gold.SetActive (false);
		// Two platforms: Ground_01, tagged bg1, at x 3, and Ground_02, tagged bg2, at (6, 1).
		GameObject[] grounds = {
			Make ("Ground_01", "bg1", null, 3, 0, 0),
			Make ("Ground_02", "bg2", null, 6, 1, 0)
		};
		foreach (GameObject g in grounds) {
			g.AddComponent<BoxCollider> ();
			g.AddComponent<SpriteRenderer> ();
			g.transform.localScale = new Vector3 (1.5f, 0.2f, 1);
			// Each platform gets a child named and tagged after its own tag, bg1 or bg2, with its
			// own collider. The table then holds these children under bg1 and bg2, and Get returns
			// them for the levae fields below.
			Make (g.tag, g.tag, g).AddComponent<BoxCollider> ();
		}
		follow.followTargetOne = grounds [0].transform;
		follow.followTargetTwo = grounds [1].transform;
		foreach (GameObject g in grounds) {
			// bg1 gets grass1 tagged jcao and bg2 gets grass2 tagged jcao2. Both grasses carry the
			// same scripts and are handed the same player, jianT, caoAudio and gold template.
			GameObject grass = g.tag == "bg1" ? Make ("grass1", "jcao", g) : Make ("grass2", "jcao2", g);
			grass.AddComponent<BoxCollider> ();
			onGround landing = grass.AddComponent<onGround> ();
			landing.playerstop = player.transform;
			landing.jianT = jianT;
			grass.AddComponent<player_anima> ().caoAudio = caoAudio;
			grass.AddComponent<Gold> ().gold = gold;
			levae leave = grass.AddComponent<levae> ();
			leave.player = player;
			leave.backgroundOneObject = Get ("bg1");
			leave.backgroundTwoObject = Get ("bg2");
		}
		// Effect and grass-animation objects are named and tagged the same, so a search by either
		// name or tag finds them.
		foreach (string effect in new[] { "efs", "efs2" }) {
			Make (effect, effect).AddComponent<Animator> ();
		}
		foreach (string grass in new[] { "cao", "cao2" }) {
			GameObject o = Make (grass, grass);
			o.AddComponent<Animator> ();
			o.AddComponent<SpriteRenderer> ();
		}

		GameObject scenery = Make ("grounds");
		scenery.AddComponent<GroundMover> ();
		// Set after SetParent, so the stub stores the offset from grounds, which sits at the
		// origin. cj and cj2 start 18.73 apart, the spacing the tests check after cj leapfrogs.
		Make ("cj", parent: scenery).transform.position = new Vector3 (0, -2.51f, -3.5f);
		Make ("cj2", parent: scenery).transform.position = new Vector3 (18.73f, -2.51f, -3.5f);
		Make ("bri", "Untagged", null, 10, 3.07f, 25.03f).AddComponent<BridgeMover> ();
		// cloud1 and cloud2 sit 20 apart on x, at y 3 and z 10, the same numbers as addX, addY and
		// addZ.
		BackgroundSwitcher clouds = Make<BackgroundSwitcher> ("clouds");
		clouds.backgroundOne = Make ("cloud1", "Untagged", null, 0, 3, 10);
		clouds.backgroundTwo = Make ("cloud2", "Untagged", null, 20, 3, 10);
		clouds.player = player;
		clouds.addX = 20;
		clouds.addY = 3;
		clouds.addZ = 10;
		GameObject sky = Make ("sky");
		sky.AddComponent<ScrollingLayer> ();
		Make ("cloud3", parent: sky);
		Make ("cloud4", parent: sky);
		GameObject far = Make ("far");
		far.AddComponent<bgMove> ().ParallaxFactor = 2;
		Make ("front1", parent: far);
		Make ("front2", parent: far);
		// Renderers are added only once all eight objects exist, because night reads them just
		// below.
		foreach (string name in new[] { "cj", "cj2", "cloud1", "cloud2", "cloud3", "cloud4", "front1", "front2" }) {
			Get (name).AddComponent<SpriteRenderer> ();
		}
		Make<longmove> ("hills");

		GameObject longScenery = Make ("long");
		longset longShow = longScenery.AddComponent<longset> ();
		longShow.longCam = longScenery.AddComponent<Animator> ();
		longShow.long1 = Make ("long1");
		longShow.brilong = Make ("brilong");
		longShow.player = player;
		GameObject powerbar = Make ("powerbar");
		powerbar.AddComponent<Animator> ();
		powerbar.AddComponent<powerSpeed> ().powerstop = Make ("powerstop");

		GameObject ui = Make ("ui");
		ui.AddComponent<uiManager> ().scoreText = Make<Text> ("score");
		restartData restart = ui.AddComponent<restartData> ();
		restart.restarPlayer = player.transform;
		restart.restarCamera = cam.transform;
		// The restart button calls restartData.restart on the ui object.
		Wire ("restart", restart.restart);
		Make<Image> ("gameover");

		// night is handed every renderer, image and text it recolours, plus a Material named
		// night; a night-start test checks for that skybox name.
		cjsave night = Make<cjsave> ("night");
		night.nightSprites = Sprites ("night", 7);
		night.cjsun_cj = Get ("cj").GetComponent<SpriteRenderer> ();
		night.cjsun_cj2 = Get ("cj2").GetComponent<SpriteRenderer> ();
		night.cjsun_clound = Get ("cloud1").GetComponent<SpriteRenderer> ();
		night.cjsun_clound2 = Get ("cloud2").GetComponent<SpriteRenderer> ();
		night.cjsun_clound3 = Get ("cloud3").GetComponent<SpriteRenderer> ();
		night.cjsun_clound4 = Get ("cloud4").GetComponent<SpriteRenderer> ();
		night.cjsun_cao_1 = Get ("cao").GetComponent<SpriteRenderer> ();
		night.cjsun_cao_2 = Get ("cao2").GetComponent<SpriteRenderer> ();
		night.cjsun_di_0 = groundNull.GetComponent<SpriteRenderer> ();
		night.cjsun_di_1 = grounds [0].GetComponent<SpriteRenderer> ();
		night.cjsun_di_2 = grounds [1].GetComponent<SpriteRenderer> ();
		night.frontRendererOne = Get ("front1").GetComponent<SpriteRenderer> ();
		night.frontRendererTwo = Get ("front2").GetComponent<SpriteRenderer> ();
		night.gameovernight = Get ("gameover").GetComponent<Image> ();
		night.night = new Material { name = "night" };
		night.scoreclolr = Get ("score").GetComponent<Text> ();
		// Each scene gets its own fps object, because loading a scene destroys the previous one.
		Make<FrameRateUnlocker> ("fps");
	}

	/// <summary>
	/// The prize-machine scene. niu_zong's parts are made first so that Wire reuses them by name.
	/// </summary>
	static void BuildNiu ()
	{
		GameObject machine = Make ("machine");
		niu_zong zong = machine.AddComponent<niu_zong> ();
		zong.niu_zong_animator = machine.AddComponent<Animator> ();
		zong.niu_yuan = Make<Animator> ("ball");
		zong.buy_later = Make ("result");
		zong.buy = Make ("buy");
		zong.sp = Make ("spin");
		zong.niuAdLogo = Make ("niuAdLogo");
		zong.zong_z = Make ("zong_z");
		zong.zong_y = Make ("zong_y");
		// Reuses the buy object made above rather than making a second one.
		Wire ("buy", zong.niuplay);
		// close is made under result, so hiding result below hides close too. The table finds
		// close either way, so wiring before hiding does not matter.
		Wire ("close", zong.buyLaterClose, zong.buy_later);
		zong.buy_later.SetActive (false);
		zong.sp.SetActive (false);
		Wire ("right", zong.zong_right);
		Wire ("left", zong.zong_left);
		Wire ("home", zong.niuGoHome);
		// adbuy gets two listeners: first playAD on its own object, then zong.ad_buy_show.
		Wire ("adbuy", Make<playad> ("adbuy").playAD);
		Wire ("adbuy", zong.ad_buy_show);

		GameObject chooser = Make ("chooser");
		js_chose chose = chooser.AddComponent<js_chose> ();
		chose.jsk = chooser;
		chose.js_data = Sprites ("js", 18);
		chose.img_buy = Make<Image> ("prize");
		// Each pet gets an Image and a button. The foreach variable is fresh on each pass, so the
		// tu1 button sends the message tu1 to chooser, which calls the method of that name.
		foreach (string pet in new[] { "tu1", "tu2", "tu3", "wa1", "wa2", "shu", "xiong", "xianyu" }) {
			Make<Image> (pet);
			Wire (pet, () => chooser.SendMessage (pet));
		}
		chose.img_tu1 = Get ("tu1").GetComponent<Image> ();
		chose.img_tu2 = Get ("tu2").GetComponent<Image> ();
		chose.img_tu3 = Get ("tu3").GetComponent<Image> ();
		chose.img_wa1 = Get ("wa1").GetComponent<Image> ();
		chose.img_wa2 = Get ("wa2").GetComponent<Image> ();
		chose.img_shu = Get ("shu").GetComponent<Image> ();
		chose.img_xiong = Get ("xiong").GetComponent<Image> ();
		chose.img_xianyu = Get ("xianyu").GetComponent<Image> ();
		chose.Gtu2 = Get ("tu2");
		chose.Gtu3 = Get ("tu3");
		chose.Gwa1 = Get ("wa1");
		chose.Gwa2 = Get ("wa2");
		chose.Gshu = Get ("shu");
		chose.Gxiong = Get ("xiong");
		chose.Gxiany = Get ("xianyu");
	}

	/// <summary>
	/// Runs one typed command and prints what it shows.
	/// </summary>
	public static void Command (string line)
	{
		// Splits on spaces and drops empty entries. The first word is the command; the rest,
		// joined by single spaces, is arg, so "show Main Camera" looks up "Main Camera".
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string arg = string.Join (" ", words.Skip (1));
		// Looked up before the switch for the commands that take a name; it is null when nothing
		// matches.
		GameObject o = Get (arg);
		switch (words [0]) {
		case "scene":
			SceneManager.LoadScene (arg);
			break;
		case "frames":
			// int.Parse throws on a missing or non-numeric count, and Main prints the error.
			Frames (int.Parse (arg));
			break;
		// Holds one touch for the given frames, lifts it, then plays one more frame so the release
		// is seen: "touch 10" plays 11 frames.
		case "touch":
			Input.touchCount = 1;
			Frames (int.Parse (arg));
			Input.touchCount = 0;
			Frames (1);
			break;
		case "move":
			// Puts Player at x, y with z 0. It needs two numbers after move.
			Get ("Player").transform.position = new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0);
			break;
		case "enter":
		case "stay":
		case "exit":
			if (o == null) {
				Console.WriteLine ("no object named " + arg);
				break;
			}
			// enter, stay and exit become OnTriggerEnter, OnTriggerStay and OnTriggerExit.
			string message = "OnTrigger" + char.ToUpper (words [0] [0]) + words [0].Substring (1);
			GameObject player = Get ("Player");
			// Both sides get the message, Player first, each with the other's Collider as a
			// trigger contact would give. An object without a Collider passes null.
			player.SendMessage (message, o.GetComponent<Collider> ());
			o.SendMessage (message, player.GetComponent<Collider> ());
			break;
		case "click":
			// A missing object and an object without a Button both report "no button".
			Button button = o?.GetComponent<Button> ();
			if (button == null) {
				Console.WriteLine ("no button named " + arg);
			} else if (!button.interactable) {
				Console.WriteLine (arg + " is not interactable");
			} else {
				button.onClick.Invoke ();
			}
			break;
		case "show":
			if (o == null) {
				Console.WriteLine ("no object named " + arg);
			} else {
				Show (o);
			}
			break;
		case "state":
			// Prints one line of the static state the scripts share.
			Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name + ", zFen " + uiManager.zFen + ", powerUse " + uiManager.powerUse
				+ ", isOnA " + onGround.isOnA + ", isOnB " + onGround.isOnB + ", isDie " + onGround.isDie + ", dieAD " + onGround.dieAD
				+ ", jiangpin " + js_chou.jiangpin + ", targetFrameRate " + Application.targetFrameRate
				+ ", skybox " + RenderSettings.skybox?.name + ", ads shown " + TGSDK.adsShown);
			break;
		case "prefs":
			// Prints the stub PlayerPrefs file, whose lines are key=value.
			Console.WriteLine (File.Exists ("PlayerPrefs.txt") ? string.Join (", ", File.ReadLines ("PlayerPrefs.txt")) : "(none)");
			break;
		default:
			Console.WriteLine ("unknown command: " + words [0]);
			break;
		}
	}

	/// <summary>
	/// Each step is one 1/60 s frame of the stub engine.
	/// </summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Engine.Step ();
		}
	}

	/// <summary>
	/// Builds one line: name, position, scale and own active flag, then one part for each kind of
	/// component present.
	/// </summary>
	static void Show (GameObject o)
	{
		List<string> parts = new List<string> { o.name + " at " + o.transform.position, "scale " + o.transform.localScale, "active " + o.activeSelf };
		SpriteRenderer renderer = o.GetComponent<SpriteRenderer> ();
		Image image = o.GetComponent<Image> ();
		Text text = o.GetComponent<Text> ();
		Slider slider = o.GetComponent<Slider> ();
		Button button = o.GetComponent<Button> ();
		Animator animator = o.GetComponent<Animator> ();
		AudioSource audio = o.GetComponent<AudioSource> ();
		Collider collider = o.GetComponent<Collider> ();
		Rigidbody body = o.GetComponent<Rigidbody> ();
		if (renderer != null) parts.Add ("sprite " + renderer.sprite?.name);
		if (image != null) parts.Add ("image " + image.sprite?.name + " fillAmount " + image.fillAmount.ToString ("F2"));
		if (text != null) parts.Add ("text " + text.text);
		if (slider != null) parts.Add ("slider " + slider.value.ToString ("F2"));
		if (button != null) parts.Add ("interactable " + button.interactable);
		if (animator != null) {
			// Lists only right, left and yuan, and only those set true.
			string bools = string.Join (" ", new[] { "right", "left", "yuan" }.Where (animator.GetBool));
			parts.Add ("animator speed " + animator.speed + " state " + animator.state + " bools " + bools);
		}
		if (audio != null) parts.Add ("playing " + audio.isPlaying);
		if (collider != null) parts.Add ("collider " + collider.enabled);
		if (body != null) parts.Add ("velocity " + body.velocity + " constraints " + body.constraints);
		Console.WriteLine (string.Join (", ", parts));
	}
}
