// The host: builds each scene as the editor would have wired it, runs frames, and turns typed lines into taps, touches and presses.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host {
	/// <summary>
	/// State lists these in the order Build creates them, not in this order, and names absent from
	/// a scene are left out.
	/// </summary>
	static readonly string[] shown = { "All", "pause", "LevelFinish", "rateuspanel", "thankyoubtn", "rateusbtn", "Rope1", "Rope2", "Lid" };

	public static void Main () {
		Start ();
		Console.WriteLine (State ());
		for (string line; (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Run (line));
	}

	public static void Start () {
		// The invariant culture makes State print 0.2 with a dot and makes "wait 0.5" parse alike
		// on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Gives 51 build indexes: 0 is the menu, and 1 to 50 are Level1 to Level50.
		SceneManager.scenes = Enumerable.Range (0, 51).Select (n => n == 0 ? "MainMenuUI" : "Level" + n).ToList ();
		SceneManager.build = Build;
		// LoadScene only records the request; the Step below applies it, which clears the objects
		// and calls Build.
		SceneManager.LoadScene (0);
		Step (0);
	}

	// Runs a frame; where it loaded a scene, one more so that the new scene starts.
	static void Step (float seconds) {
		if (Engine.Frame (seconds)) Engine.Frame (0);
	}

	public static string Run (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A lone word or an empty line is refused before anything runs.
		if (words.Length < 2) return "can't read: " + line;
		var found = Engine.objects.FirstOrDefault (o => o.name == words[1]);
		switch (words[0]) {
		case "load": SceneManager.LoadScene (words[1]); break;
		// The engine clears the press flag at the end of the frame run below, so a tap lasts
		// exactly one frame.
		case "tap" when found != null: Input.mousePosition = found.transform.position; Input.pressed = true; break;
		case "touch" when found?.GetComponent<Collider2D> () != null:
			// Stickman carries InGameUI, so that behaviour receives the touched collider as
			// OnTriggerEnter2D.
			Engine.objects.FirstOrDefault (o => o.name == "Stickman")?.SendMessage ("OnTriggerEnter2D", found.GetComponent<Collider2D> ()); break;
		case "wait" when float.TryParse (words[1], out var seconds):
			// "wait 10" rounds to 100, so the loop runs 99 frames of 0.1 s and the step after the
			// switch runs the hundredth; "wait 0.04" gets only that step, and an unparsable number
			// falls to the default.
			for (var n = Math.Round (seconds * 10); n > 1; n--) Step (0.1f); break;
		case "press" when Press (words[1], words.Skip (2).ToArray ()): break;
		case "tap": case "touch": case "press": return "no " + words[1] + " in this scene";
		default: return "can't read: " + line;
		}
		// Each accepted command ends with one 0.1 s frame, so its effect shows in the state.
		Step (0.1f);
		return State ();
	}

	// A UI button: the public method of that name, on the scene's InGameUI or adInitialize.
	static bool Press (string method, string[] args) {
		// InGameUI is tried first, so a name found on both goes to it; where one is absent, c is
		// null and is skipped.
		foreach (MonoBehaviour c in new MonoBehaviour[] { Object.FindObjectOfType<InGameUI> (), Object.FindObjectOfType<adInitialize> () }) {
			// The extra words are strings, so only a public method with exactly that many string
			// parameters matches: "press t_rateus star1" needs a method taking one string.
			var m = c?.GetType ().GetMethod (method, args.Select (a => a.GetType ()).ToArray ());
			if (m == null) continue;
			m.Invoke (c, args);
			return true;
		}
		return false;
	}

	static string State () {
		var state = SceneManager.GetActiveScene ().name + " timeScale=" + Time.timeScale;
		var manager = Object.FindObjectOfType<GameManager> ();
		if (manager != null) state += " score=" + manager.scoreText.text;
		foreach (var o in Engine.objects.Where (o => shown.Contains (o.name)))
			state += " " + o.name + "=" + (o.activeSelf ? "on" : "off");
		var ui = Object.FindObjectOfType<InGameUI> ();
		if (ui != null) state += " stars=" + ui.starstofill.GetComponent<Image> ().fillAmount + " dontshow=" + ui.btndontshow.GetComponent<Image> ().sprite.name;
		// PlayerPrefs gives 0 for a key never set; clones counts Instantiate copies, whose names
		// end in (Clone).
		return state + " rateus=" + PlayerPrefs.GetInt ("rateus") + " main=" + PlayerPrefs.GetInt ("main") + " clones=" + Engine.objects.Count (o => o.name.EndsWith ("(Clone)"));
	}

	/// <summary>
	/// SceneManager calls this after emptying the object list; every scene gets Sound and Ads, and
	/// levels also get the rest.
	/// </summary>
	static void Build (string scene) {
		var sound = new GameObject ("Sound").AddComponent<SoundController> ();
		sound.tap = Source ("tap");
		sound.fall = Source ("fall");
		sound.button = Source ("button");

		// Inactive until its fields are set, so that Awake sees them as the inspector set them.
		var ads = new GameObject ("Ads");
		ads.SetActive (false);
		var init = ads.AddComponent<adInitialize> ();
		foreach (var field in new[] { "BannerId", "InterstitialId", "unityid", "heyzappid", "admobRewardedVideo" })
			typeof (adInitialize).GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (init, field + "-sample");
		init.smallNativeID = "small-sample"; init.mediumNativeID = "medium-sample"; init.largeNativeID = "large-sample";
		init.smallNativePosition = AdPosition.Bottom; init.mediumNativePosition = AdPosition.Center; init.largeNativePosition = AdPosition.Top;
		ads.SetActive (true);
		if (scene == "MainMenuUI") return;

		var ui = Solid ("Stickman", 0).AddComponent<InGameUI> ();
		ui.All = new GameObject ("All");
		ui.LevelFinish = new GameObject ("LevelFinish");
		ui.pause = new GameObject ("pause");
		ui.starstofill = new GameObject ("starstofill");
		ui.starstofill.AddComponent<Image> ().fillAmount = 0;
		ui.thankyoubtn = new GameObject ("thankyoubtn");
		ui.rateusbtn = new GameObject ("rateusbtn");
		ui.rateuspanel = new GameObject ("rateuspanel");
		ui.rateuspanel.SetActive (false);
		ui.dontshow1 = new Sprite { name = "dontshow1" };
		ui.dontshow2 = new Sprite { name = "dontshow2" };
		ui.btndontshow = new GameObject ("btndontshow");
		ui.btndontshow.AddComponent<Image> ().sprite = ui.dontshow1;
		Solid ("Finish", 2).tag = "GameOver";
		new GameObject ("GameManager").AddComponent<GameManager> ().scoreText = new GameObject ("scoreText").AddComponent<Text> ();

		var particles = Prefab ("Particles");
		for (var n = 1; n <= 2; n++) {
			// Rope1 sits at x = 4 and Rope2 at 6, clear of Stickman (0), Finish (2) and Box50 (8),
			// so with 1-wide colliders a tap hits one object.
			var rope = Solid ("Rope" + n, 2 + 2 * n).AddComponent<Hide_Rope> ();
			rope.objName = "Rope" + n;
			rope.particles = particles;
		}
		var box = Solid ("Box50", 8);
		box.tag = "Box50";
		box.AddComponent<Hide2> ().objName = new GameObject ("Lid");

		if (scene != "Level30") return;
		var spawner = new GameObject ("Spawner").AddComponent<Level_30_Script> ();
		spawner.prefab = Prefab ("Ball");
		spawner.empty = new GameObject ("SpawnPoint").transform;
		spawner.empty.position = new Vector3 (0, 5);
	}

	static AudioSource Source (string name) => new GameObject (name).AddComponent<AudioSource> ();

	// An object with a 1 x 1 collider at (x, 0).
	static GameObject Solid (string name, float x) {
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0);
		o.AddComponent<Collider2D> ();
		return o;
	}

	// A prefab: kept inactive, so only its clones take part.
	static GameObject Prefab (string name) {
		var o = new GameObject (name);
		o.SetActive (false);
		return o;
	}
}
