// The engine's part: builds the game's three scenes in code, wired as the Inspector would, plays
// frames of 0.1 s and hands the scripts their input, read as commands from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Loads the splash scene first, then runs one command for each line of standard input.
	/// </summary>
	static void Main()
	{
		Load(0);
		// Application.quit is checked before each read, so the loop ends either when input runs
		// out or right after a command whose frame called Application.Quit.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null;) Run(line);
	}

	/// <summary>Clears the scene and builds level 0 (the splash), "Scene2" (the loading bar) or 1 (the zoo).</summary>
	public static void Load(object level)
	{
		// Clearing drops every object and every pending Invoke or coroutine of the old scene, so
		// nothing from it runs after the switch.
		Engine.Clear();
		// The cases match what the stub's Application records: LoadLevel stores an int and
		// LoadLevelAsync a string. So LoadLevel(1) reaches case 1 and LoadLevelAsync("Scene2")
		// reaches the string case. Any other value only prints a message and leaves the scene
		// empty.
		switch (level)
		{
			// No frame is played here; the new scene's scripts get Start on the next frame.
			case 0: new GameObject("Splash").AddComponent<LoadingScript>(); break;
			case "Scene2": var bar = new GameObject("LoadingBar"); bar.AddComponent<Image>(); bar.AddComponent<LoadingBar>(); break;
			case 1: Zoo(); break;
			default: Console.WriteLine("no level " + level); break;
		}
	}

	/// <summary>Runs one command line; all but show and pref then play one frame.</summary>
	public static void Run(string line)
	{
		// Empty entries are dropped, so extra spaces are harmless, and a blank line does nothing
		// and plays no frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				// Plays round(seconds × 10) frames of 0.1 s inside the try, then returns so no
				// extra frame follows: "wait 0.3" plays 3 frames and "wait 0" plays none.
				case "wait": for (int i = (int)Math.Round(float.Parse(words[1]) * 10); i > 0; i--) Frame(); return;
				// A key stays held across frames until it is released; because keys is a set,
				// repeating a key or releasing one that is not held changes nothing.
				case "key": Input.keys.Add(Enum.Parse<KeyCode>(words[1])); break;
				case "release": Input.keys.Remove(Enum.Parse<KeyCode>(words[1])); break;
				case "axis": Input.axes[words[1]] = float.Parse(words[2]); break;
				// A touch lasts exactly one frame: it replaces any earlier touch, and Frame
				// empties the array after that frame.
				case "touch": Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1]), position = new Vector2(float.Parse(words[2]), float.Parse(words[3])) } }; break;
				case "mouse":
					// "mouse up" keeps the last position; every other form needs both x and y.
					if (words[1] != "up") Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
					// mouseDown is set only when the button goes from released to held, so "mouse
					// 740 50" twice in a row gives one press followed by a drag. Frame clears it
					// after one frame, so OnMouseDown fires once per press.
					Input.mouseDown = words[1] != "up" && !Input.mouse;
					Input.mouse = words[1] != "up";
					break;
				case "click":
					var g = Find(words[1]);
					var e = new dfMouseEventArgs();
					// Both messages carry two arguments, the control and the event args, and
					// SendMessage calls only methods whose parameter count matches. OnMouseUp is
					// sent first, then OnClick, each to every script on the object.
					g.SendMessage("OnMouseUp", g.GetComponent<dfControl>(), e);
					g.SendMessage("OnClick", g.GetComponent<dfControl>(), e);
					break;
				// The second object is passed as its Collider. If it has none, one is added with a
				// zero rect that the mouse can never hit. mimi already has a CharacterController,
				// which counts as her Collider.
				case "enter": Find(words[1]).SendMessage("OnTriggerEnter", Collider(Find(words[2]))); break;
				case "leave": Find(words[1]).SendMessage("OnTriggerExit", Collider(Find(words[2]))); break;
				// hit and part send collision messages with a Collision naming the second object;
				// no collider is needed for them.
				case "hit": Find(words[1]).SendMessage("OnCollisionEnter", new Collision { gameObject = Find(words[2]) }); break;
				case "part": Find(words[1]).SendMessage("OnCollisionExit", new Collision { gameObject = Find(words[2]) }); break;
				// pref and show return before the frame, so they advance no game time.
				case "pref": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); return;
				case "show": Show(); return;
				// An unknown command also plays no frame.
				default: Console.WriteLine("unknown command: " + words[0]); return;
			}
		}
		catch (Exception x) when (x is FormatException || x is ArgumentException || x is IndexOutOfRangeException || x is KeyNotFoundException)
		{
			// Bad numbers, a missing word, an unknown key or touch-phase name, or an unknown
			// object are reported here and play no frame; any other exception type is not caught.
			Console.WriteLine("cannot do '" + line + "': " + x.Message);
			return;
		}
		// Every input command that gets this far is followed by one frame, and that frame is when
		// the scripts see the input.
		Frame();
	}

	/// <summary>One frame; a level asked for in it replaces the scene at its end.</summary>
	static void Frame()
	{
		Engine.Frame(0.1f);
		// Touches and the mouse press last one frame; held keys, the held mouse button and axes
		// persist.
		Input.touches = new Touch[0];
		Input.mouseDown = false;
		// The request is read and cleared before Load, so it is acted on only once. The new scene
		// is built after this frame's Update and timers have run on the old one.
		var level = Application.level;
		Application.level = null;
		if (level != null) Load(level);
	}

	/// <summary>
	/// A missing name throws KeyNotFoundException, which Run reports as a failed command.
	/// </summary>
	static GameObject Find(string name) => GameObject.Find(name) ?? throw new KeyNotFoundException("no object named " + name);

	/// <summary>
	/// Reuses an existing Collider, and a CharacterController counts as one; only otherwise is a
	/// new Collider added.
	/// </summary>
	static Collider Collider(GameObject g) => g.GetComponent<Collider>() ?? g.AddComponent<Collider>();

	static void Show()
	{
		// Prints the time scale and the skybox's name, or "none" while no skybox is set.
		Console.WriteLine("time " + Time.timeScale + ", sky " + (RenderSettings.skybox?.name ?? "none"));
		foreach (var g in Engine.scene)
			Console.WriteLine(g.name + ": " + string.Join(", ", g.components.Select(State).Where(s => s != "").Prepend(g.activeSelf ? "active" : "inactive")));
	}

	/// <summary>
	/// Cases are tried in order. Scripts that are not dfControls, components with nothing to report
	/// and colliders of zero width, such as those added by enter and leave, all give "" and are
	/// left out. mimi's CharacterController shows as "rect 350 150 100 200".
	/// </summary>
	static string State(Component c) => c switch
	{
		Camera camera => "camera " + (camera.enabled ? "on" : "off"),
		GUITexture t => "texture " + (t.enabled ? "shown" : "hidden"),
		dfControl d => (d.IsVisible ? "visible" : "hidden") + (d is dfButton { IsEnabled: false } ? " disabled" : "")
			+ (d is dfLabel l ? " \"" + l.Text.Replace("\n", "\\n") + "\"" : ""),
		Animator a => string.Join(" ", a.values.Select(p => p.Key + "=" + p.Value)),
		Animation a => "animation " + (a.isPlaying ? "playing" : "stopped"),
		AudioSource a => "audio " + (a.isPlaying ? "playing" : "stopped"),
		Light l => "intensity " + l.intensity,
		Image i => "fill " + i.fillAmount,
		GUIText t => "font " + t.fontSize,
		Collider collider when collider.rect.width > 0 => $"rect {collider.rect.x} {collider.rect.y} {collider.rect.width} {collider.rect.height}",
		_ => ""
	};

	/// <summary>
	/// The new object joins the scene at once, so creation order is scene order. That order decides
	/// Start and Update order, which object a raycast hits first, and the order in which Show
	/// prints objects.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

	static GameObject Cam(string name) { var g = Obj(name); g.AddComponent<Camera>(); return g; }

	/// <summary>
	/// Each control gets an object of its own name, so click and Find reach it by that name; it
	/// starts visible unless visible is false.
	/// </summary>
	static T Control<T>(string name, bool visible = true) where T : dfControl, new()
	{
		var c = Obj(name).AddComponent<T>();
		c.IsVisible = visible;
		return c;
	}

	/// <summary>Sets a script's cage camera fields: cage1_Cam ... cage8_Cam, or cage_cam, cage2_cam ... cage8_cam.</summary>
	static void Cages(object script)
	{
		// Covers public fields only, instance or static, including inherited ones.
		foreach (var f in script.GetType().GetFields())
		{
			// The digit is optional and the C of Cam may be either case. cage_cam maps to
			// cage1_Cam, cage2_cam to cage2_Cam, and cage5_Cam to itself; fields such as map_cam
			// do not match and are left alone.
			var m = Regex.Match(f.Name, @"^cage(\d?)_[Cc]am$");
			// The cage cameras must already exist, or GameObject.Find returns null and the field
			// is set to null.
			if (m.Success) f.SetValue(script, GameObject.Find("cage" + (m.Groups[1].Value == "" ? "1" : m.Groups[1].Value) + "_Cam"));
		}
	}

	static void Zoo()
	{
		// Cameras are created first so that Cages and the GameObject.Find calls below can find
		// them; the tag makes this camera the one Camera.main returns.
		var mainCam = Cam("Main Camera");
		mainCam.tag = "MainCamera";
		for (int i = 1; i <= 8; i++) Cam("cage" + i + "_Cam");
		var map = Cam("map_cam");
		var lights = Obj("Lights");
		var dirLight = Obj("DirLight");
		dirLight.AddComponent<Light>().intensity = 1;
		var rain = Obj("Rain");
		var canvas = Obj("Canvas");
		canvas.SetActive(false);
		var mimiIns = Obj("mimiIns");

		var panel = Control<dfTextureSprite>("Panel", false);
		var enter = Control<dfButton>("Enter").gameObject.AddComponent<Enter>();
		enter.loading = Control<dfTextureSprite>("Loading");
		enter.panel = panel;
		enter.sound = Control<dfButton>("Sound");
		enter.soundon = Control<dfButton>("SoundOn");
		enter.soundoff = Control<dfButton>("SoundOff");
		enter.skip = Control<dfButton>("Skip");
		enter.more = Control<dfButton>("More");
		enter.more.gameObject.AddComponent<More>();
		Control<dfButton>("RateUs").gameObject.AddComponent<More>();
		Control<dfButton>("MoreGames").gameObject.AddComponent<No1>();
		enter.CanvasObj = canvas;

		var pauseButton = Control<dfButton>("Pause");
		var resumeButton = Control<dfButton>("Resume", false);
		var mainButton = Control<dfButton>("MainMenu", false);
		var quitButton = Control<dfButton>("Quit", false);
		var rainButton = Control<dfButton>("RainButton");
		var yesButton = Control<dfButton>("Yes", false);
		var noButton = Control<dfButton>("No", false);
		var pause = pauseButton.gameObject.AddComponent<Pause>();
		pause.resume = resumeButton;
		pause.quit = quitButton;
		pause.Rain = rainButton;
		pause.main = mainButton;
		// Resume and MainMenu each carry their own Resume script, and both get the same wiring to
		// the four buttons.
		foreach (var r in new[] { resumeButton.gameObject.AddComponent<Resume>(), mainButton.gameObject.AddComponent<Resume>() })
		{
			r.pause = pauseButton;
			r.quit = quitButton;
			r.rain = rainButton;
			r.main = mainButton;
		}
		var quit = quitButton.gameObject.AddComponent<Quit>();
		quit.resume = resumeButton;
		quit.yes = yesButton;
		quit.no = noButton;
		quit.panel = panel;
		rainButton.gameObject.AddComponent<RainScript>().RainObj = rain;
		var option = yesButton.gameObject.AddComponent<Option>();
		option.soundon = enter.soundon;
		option.soundoff = enter.soundoff;
		var no = noButton.gameObject.AddComponent<No>();
		no.pause = pauseButton;
		no.yes = yesButton;
		no.rain = rainButton;
		no.panel = panel;
		var cageIcon = Control<dfButton>("CageIcon", false);
		var mapIcon = Control<dfButton>("MapIcon", false);

		// mimi is both named and tagged "mimi"; the enter commands pass her in as the colliding
		// object.
		var mimi = Obj("mimi", "mimi");
		var animator = mimi.AddComponent<Animator>();
		var controller = mimi.AddComponent<Controller>();
		controller.MiniAnimator = animator;
		controller.character = mimi.AddComponent<CharacterController>();
		// Screen rect from x 350 to 450 and y 150 to 350, with the far edges excluded, so "mouse
		// 400 200" hits mimi.
		controller.character.rect = new Rect(350, 150, 100, 200);
		mimi.AddComponent<MoveMentCont>().animator = animator;
		// TapCage gets cage1_Cam directly rather than through Cages.
		mimi.AddComponent<TapCage>().cage_Cam = GameObject.Find("cage1_Cam");
		Control<dfButton>("Forward").gameObject.AddComponent<ForwardClick>().MiniAnimator = animator;

		var enableCamera = Control<dfButton>("EnableCamera");
		enableCamera.gameObject.AddComponent<GUITexture>();
		// Rect from x 700 to 780 and y 20 to 80, which holds the point 740 50 that the tests press
		// and touch.
		enableCamera.gameObject.AddComponent<Collider>().rect = new Rect(700, 20, 80, 60);
		var exit = Control<dfButton>("Exit");
		var exitTexture = exit.gameObject.AddComponent<GUITexture>();
		var cameraButton = enableCamera.gameObject.AddComponent<CameraButton>();
		// This runs after the cameras exist. The exit field gets Exit's GUITexture, which is
		// separate from EnableCamera's.
		Cages(cameraButton);
		cameraButton.exit = exitTexture;
		var exitcage = exit.gameObject.AddComponent<Exitcage>();
		Cages(exitcage);
		exitcage.map_cam = map;
		exitcage.camera = enableCamera;
		exitcage.pause = pauseButton;
		exitcage.mimi = mimi;
		exitcage.mimiIns = mimiIns;
		exitcage.MainCam = mainCam;

		var control = Obj("GameController").AddComponent<CameraControll>();
		Cages(control);
		control.Main_cam = mainCam;
		control.map_cam = map;
		control.exit = exitTexture;
		control.pause = pauseButton;
		control.yes = yesButton;
		control.no = noButton;
		control.panel = panel;
		// Show prints the skybox by name, so the two skies are told apart only as night and day.
		control.sky1 = new Material { name = "night" };
		control.sky2 = new Material { name = "day" };
		control.Lights = lights;
		control.DirLight = dirLight;

		// Cage i is tagged Track i; each cage has its own AudioSource and Tapcage2, and all of
		// them share the one CageIcon.
		for (int i = 1; i <= 8; i++)
		{
			var cage = Obj("Cage" + i, "Track" + i);
			cage.AddComponent<AudioSource>();
			var tap = cage.AddComponent<Tapcage2>();
			Cages(tap);
			tap.icon = cageIcon;
		}
		Obj("MapArea").AddComponent<MapVisible>().icon = mapIcon;
		var gates = Obj("GateTrigger").AddComponent<OpenGates>();
		gates.gate1 = Obj("Gate1");
		gates.gate2 = Obj("Gate2");
		gates.gate1.AddComponent<Animation>();
		gates.gate2.AddComponent<Animation>();
		var wallBear = Obj("WallBear1");
		// WallBear1 covers x 50 to 150 and WallBear2 covers x 150 to 250, both at y 300 to 400.
		// Since right edges are excluded, x = 150 belongs to WallBear2 only.
		wallBear.AddComponent<Collider>().rect = new Rect(50, 300, 100, 100);
		Obj("WallBear2").AddComponent<Collider>().rect = new Rect(150, 300, 100, 100);
		// Only WallBear1 carries a script; WallBear2 has just its collider.
		wallBear.AddComponent<Tapcage3>().cage_Cam = GameObject.Find("cage6_Cam");
		Obj("BearWall").AddComponent<Tapcage4>().cage_Cam = GameObject.Find("cage7_Cam");
		var details = Obj("Details");
		// The label and LabelScript share one object, so a click on Details reaches LabelScript.
		details.AddComponent<LabelScript>().label = details.AddComponent<dfLabel>();
		var title = Obj("Title");
		title.AddComponent<GUIText>();
		title.AddComponent<GUITextSize>();
	}
}
