/*
 * Runs the game as a text-driven player: Main reads standard input line by line and hands each
 * line to Do until input ends or a script sets Engine.Quit. The constructor sends engine output to
 * the given writer, starts the engine with the scene names and Build as its builder, makes the two
 * enemy prefabs and plays one frame. The engine calls Build with a scene index on each load, and
 * Build creates that scene's objects, tags, components and field values in code. Do turns commands
 * into Input state or played frames, and show prints the scene, the last frame's GUI and the
 * active object tree.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start of the game. It does the engine's part: it builds the build's scenes and the two
/// prefabs in code, with the objects, names, tags and inspector values that the scripts look up,
/// plays frames, passes the scripts the input that the commands give and shows the screen.
/// </summary>
public class Player
{
	/// <summary>
	/// Indexed by build number: Build makes 0 the menu, 1 the intro, 9 game over, 10 the credits
	/// and 2 to 8 the nights, and show prints the name at Application.loadedLevel.
	/// </summary>
	static readonly string[] Scenes = { "MainMenu", "IntroFilm", "FirstNight", "SecondNight", "ThirdNight", "FourthNight",
		"FifthNight", "SixthNight", "SeventhNight", "GameOver", "CreditScene" };

	/// <summary>
	/// Picks PoScriptPC over PoScript for the night camera; it is true when any command-line
	/// argument is exactly pc.
	/// </summary>
	readonly bool pc;
	readonly TextWriter output;

	public static void Main(string[] args)
	{
		// Makes floats and vectors print with a dot as decimal separator whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var player = new Player(args.Contains("pc"), Console.Out);
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) player.Do(line);
	}

	/// <summary>Starts the game at scene 0 and plays its first frame.</summary>
	public Player(bool pc, TextWriter output)
	{
		this.pc = pc;
		this.output = output;
		Engine.Output = output.WriteLine;
		// Start removes every existing object before building scene 0, so prefabs made before it
		// would be removed; the Frame that follows runs Start and the first Update of scene 0.
		Engine.Start(Scenes, Build);
		Resources.Register("Prefabs/GrannyGran", Enemy("GrannyGran", "Granny", "GrannyGlasses", "GrannyEye", "GrannySkin"));
		Resources.Register("Prefabs/MonsterShadow", Enemy("MonsterShadow", "Monster", "MonsterSkin", "MonsterEye"));
		Engine.Frame();
	}

	/// <summary>Carries out one command line.</summary>
	public void Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A word that is not a number throws FormatException and a missing one
		// IndexOutOfRangeException; both end in the usage line below.
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null: break;
				case "wait":
					// Counts fixed frames of 0.02 s: wait 1 runs 50 frames and wait 0.5 runs 25,
					// whatever the time scale does to game time; a negative time runs none.
					for (int frames = (int)Math.Round(Number(1) / Engine.FrameTime); frames > 0 && !Engine.Quit; frames--) Engine.Frame();
					break;
				// The Y is not flipped here, unlike mouse and touch.
				case "click": Input.Click(Number(1), Number(2)); break;
				// The name may hold spaces: every word after press is rejoined with single spaces,
				// so press Open Door gives Open Door.
				case "press": Input.Press(string.Join(" ", words.Skip(1))); break;
				// The last word is the value and the words between are the name, so axis Mouse X
				// 0.5 holds Mouse X at 0.5; a bare axis gives an invalid range, an
				// ArgumentException that prints the usage.
				case "axis": Input.Hold(string.Join(" ", words[1..^1]), Number(words.Length - 1)); break;
				// Unity counts the mouse and touches from the bottom left.
				case "mouse": Input.mousePosition = new Vector3(Number(1), Screen.height - Number(2), 0); break;
				// The phase must match a TouchPhase name exactly, with its case, or Enum.Parse
				// throws ArgumentException.
				case "touch": Input.AddTouch(Enum.Parse<TouchPhase>(words[1]), Number(2), Screen.height - Number(3)); break;
				case "show": Show(); break;
				default: throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			// Only these input errors are answered here; other exception types pass out of Do.
			output.WriteLine("commands: wait S, click X Y, press NAME, axis NAME V, mouse X Y, touch Began|Moved|Ended X Y, show");
		}
	}

	void Show()
	{
		output.WriteLine($"scene {Application.loadedLevel} {Scenes[Application.loadedLevel]}, time scale {Time.timeScale}, orientation {Screen.orientation}");
		// Drawn is refilled each frame, so this lists the GUI of the last frame played.
		foreach (var drawn in Engine.Drawn) output.WriteLine("  " + drawn);
		foreach (var root in Engine.Roots) Show(root.transform, 1);
	}

	void Show(Transform transform, int depth)
	{
		var go = transform.gameObject;
		if (!go.activeInHierarchy) return;
		var states = go.GetComponents<Component>().Select(c => c.State).Where(s => s != null);
		// Indents two spaces per level, roots at one level; components whose State is null, such
		// as a Rigidbody or an unrotated Transform, are left out, and TrimEnd drops the trailing
		// space when none remain.
		output.WriteLine($"{new string(' ', 2 * depth)}{go.name} [{go.tag}] {transform.position} {string.Join(", ", states)}".TrimEnd());
		foreach (Transform child in transform) Show(child, depth + 1);
	}

	/// <summary>
	/// Each object made joins the current scene; position is set after parent, so it is a world
	/// position that the Transform turns into the parent's local space.
	/// </summary>
	static GameObject Make(string name, Vector3 position = default, string tag = "Untagged", Transform parent = null)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool isTrigger)
	{
		var box = go.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		box.isTrigger = isTrigger;
		return box;
	}

	void Build(int scene)
	{
		switch (scene)
		{
			case 0:
				Make("LoadGame").AddComponent<LoadGame>();
				Make("SaveMethod").AddComponent<SaveMethod>();
				Make("ScreenRotationScript").AddComponent<ScreenRotationScript>();
				break;
			case 1: IntroFilm(); break;
			case 9: Make("GameOver").AddComponent<GameOverScript>(); break;
			case 10:
				var credits = Make("CreditScene").AddComponent<CreditScene>();
				credits.speed = 20;
				credits.gameOver = 15;
				credits.gameObject.AddComponent<Text>().text = "Credits";
				break;
			// Scenes 2 to 8 are nights 1 to 7, so FirstNight at index 2 becomes Night(1).
			default: Night(scene - 1); break;
		}
	}

	static void IntroFilm()
	{
		var control = Make("SceneControl").AddComponent<SceneControl>();
		control.timeBetweenEnable1 = 2;
		control.timeBetweenEnable2 = 4;
		control.timeBetweenEnable3 = 6;
		control.timeBetweenEnable4 = 8;
		control.timeBetweenEnable5 = 10;
		control.timeBetweenEnable6 = 12;
		var shader = new Shader { name = "Placeholder" };
		Make("GrannyCamera").AddComponent<Camera>().gameObject.AddComponent<SepiaToneEffect>().shader = shader;
		Make("GrannyCamera2").AddComponent<Camera>();
		Make("GrannyCamera3").AddComponent<Camera>().gameObject.AddComponent<TwirlEffect>().shader = shader;
		Make("PoCamera").AddComponent<Camera>();
		Make("ShadowCamera").AddComponent<Camera>().gameObject.AddComponent<VortexEffect>().shader = shader;
	}

	// The bedroom. The enemies spawn at (-6, 0, 0) and (-17, 0, -1) and walk to the player at
	// (-6, 0, -12), through the door's trigger into the camera's, in front of the camera.
	void Night(int night)
	{
		// Night 1 uses LevelScript; night n above 1 uses the class named LevelScript plus n from
		// the same assembly, such as LevelScript3 for night 3.
		Make("Level").AddComponent(night == 1 ? typeof(LevelScript) : typeof(LevelScript).Assembly.GetType("LevelScript" + night));
		if (night == 1) Room();

		var player = Make("Player", new Vector3(-6, 0, -12), "Player");
		player.AddComponent<Rigidbody>();
		player.AddComponent<Animator>();
		player.AddComponent<PlayerMovement>();
		player.AddComponent<HashIDs>();

		var slider = Make("EnergySlider").AddComponent<Slider>();
		slider.value = 100;
		// One unit behind the player and 1.5 up; the MainCamera tag is what Camera.main looks for.
		var camera = Make("Main Camera", new Vector3(-6, 1.5f, -13), "MainCamera");
		camera.AddComponent<Camera>();
		// dynamic lets the same assignments below fill whichever script was added, each field
		// found by name at run time.
		dynamic po = pc ? camera.AddComponent<PoScriptPC>() : camera.AddComponent<PoScript>();
		po.energySlider = slider;
		po.energyImage = Make("EnergyImage").AddComponent<Image>();
		po.timeBetweenEnd = 5f;
		po.timeBetweenEnd2 = 5f;
		po.timeBetweenDrain = 1f;
		po.rayLength = 20f;
		camera.AddComponent<CameraPlayerLook>().target = player.transform;
		var save = camera.AddComponent<SaveScript>();
		save.own = new Texture { name = "Pause" };
		save.oprah = new GUIStyle { name = "Resume" };
		save.drPhil = new GUIStyle { name = "Main Menu" };
		// The trigger spans z -14 to -12 and y 0.5 to 2.5; an enemy box standing at the player, z
		// -12.5 to -11.5 and y 0 to 2, overlaps it and sends trigger messages to the camera's
		// scripts.
		Box(camera, default, new Vector3(2, 2, 2), true);

		Make("Flashlight", camera.transform.position, "Flashlight").AddComponent<Light>();
		Make("NightVision", default, "NightVision");
		Make("SecurityCamera", new Vector3(-6, 3, 0), "Cam").AddComponent<Camera>();
		Make("PDA").AddComponent<AudioSource>();
		Make("Flashlighting").AddComponent<AudioSource>();
		var floor = Make("Floor", new Vector3(-6, 0, -6));
		floor.layer = LayerMask.NameToLayer("Floor");
		Box(floor, new Vector3(0, -0.5f, 0), new Vector3(40, 1, 40), false);

		var pan = Make("AutoPan", new Vector3(-6, 3, 0)).AddComponent<AutoPan>();
		pan.CableModel = Make("Cable", pan.transform.position, parent: pan.transform);
		pan.CameraModel = Make("CameraModel", pan.transform.position, parent: pan.transform);
		pan.SwivelModel = Make("Swivel", pan.transform.position, parent: pan.transform);
		foreach (Transform model in pan.transform) model.gameObject.AddComponent<Renderer>();

		Make("GrannySpawn").AddComponent<GrannySpawn>();
		Make("MonsterSpawn").AddComponent<MonsterSpawn>();
	}

	// ControlScript's room, kept across the nights.
	static void Room()
	{
		var room = Make("ControlScript");
		var control = room.AddComponent<ControlScript>();
		control.timeBetweenStrike = 7;
		control.timeBetweenSlide2 = 20;
		control.timeBetweenSlide3 = 40;
		control.timeHouseLightDisables = 30;

		var clock = Make("GameControl", default, "GameControl", room.transform);
		clock.AddComponent<TimeManager>().timeValue = 1;
		clock.AddComponent<Text>();

		var doors = Make("BedroomDoors", new Vector3(-7.5f, 0, -9), parent: room.transform);
		doors.AddComponent<Animator>();
		doors.AddComponent<AudioSource>();
		var door = doors.AddComponent<DoorScript>();
		door.timeDoorOpen = 0.5f;
		door.doorRattle = new AudioClip { name = "doorRattle" };
		door.doorOpen = new AudioClip { name = "doorOpen" };
		// The trigger spans x -10 to -5 and z -9.5 to -8.5; an enemy going straight from (-17, 0,
		// -1) to the player is at x -9 when it reaches z -9, and one from (-6, 0, 0) crosses at x
		// -6, so both pass through it.
		Box(doors, new Vector3(0, 0.5f, 0), new Vector3(5, 1, 1), true);

		var closet = Make("Closet", parent: room.transform);
		closet.AddComponent<Animator>();
		closet.AddComponent<AudioSource>();
		Make("LightningPlane", parent: room.transform);
		Make("LivingRoomLight", parent: room.transform).AddComponent<Light>();
		for (int i = 1; i <= 7; i++) Make(i == 1 ? "RawImage" : "RawImage" + i, parent: room.transform);
	}

	// A prefab: the root, holding the enemy with its collider and its hidden body parts.
	static GameObject Enemy(string root, string tag, params string[] parts)
	{
		var prefab = Make(root);
		var enemy = Make(tag, default, tag, prefab.transform);
		// At speed 2 and 0.02 s frames an agent moves 0.04 units a frame at time scale 1, so the
		// 12 units from the spawn at (-6, 0, 0) to the player take about 300 frames, wait 6.
		enemy.AddComponent<NavMeshAgent>().speed = 2;
		enemy.AddComponent<Animator>();
		enemy.AddComponent<AudioSource>();
		if (tag == "Granny") enemy.AddComponent<GrannyScript>().timeBetweenAttacks = 1;
		else enemy.AddComponent<MonsterScript>().attackSound = new AudioClip { name = "attackSound" };
		Box(enemy, new Vector3(0, 1, 0), new Vector3(1, 2, 1), false);
		// The parts start hidden, which show lists as renderer off until a script turns them on.
		foreach (var part in parts) Make(part, parent: enemy.transform).AddComponent<SkinnedMeshRenderer>().enabled = false;
		return prefab;
	}
}
