// The start: does the Unity engine's part for the scripts and nothing more. It builds each scene's
// objects in code and wires their public fields as a scene would (textures, clips and styles are blank
// placeholders), reads typed touches, clicks and messages, and runs frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Sent in this order to every object each frame; once a scene has started, Frame begins at
	/// index 1, so Start is sent only in a scene's first frame.
	/// </summary>
	static readonly string[] messages = { "Start", "Update", "FixedUpdate", "LateUpdate", "OnGUI" };
	/// <summary>
	/// Touches typed since the last frame command; each frame of that command copies them into
	/// Input.touches, and the command then drops them.
	/// </summary>
	static readonly List<Touch> touches = new List<Touch>();
	/// <summary>
	/// The scene Load last built; Frame compares it with Application.loadedLevelName to notice a
	/// LoadLevel.
	/// </summary>
	static string scene;
	static bool started;

	static void Main(string[] args)
	{
		// With the invariant culture, formatting that passes no culture, such as Vector3.ToString
		// inside Status, prints a point as the decimal mark.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Load(args.Length > 0 ? args[0] : "menu");
		string line;
		// Stops once a script calls Application.Quit or input ends.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			string output = Command(line);
			if (output != null)
				Console.WriteLine(output);
		}
	}

	/// <summary>
	/// The first object of that name in the loaded scene, or null when there is none.
	/// </summary>
	public static GameObject Find(string name) { return GameObject.scene.Find(g => g.name == name); }

	/// <summary>
	/// The new GameObject adds itself to GameObject.scene, so it is found, messaged and raycast
	/// against at once.
	/// </summary>
	static T Add<T>(string name, float x, float y, float z) where T : Component, new()
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g.AddComponent<T>();
	}

	//a GUI texture's rect, in pixels from the bottom left of the 800x480 screen.
	static GUITexture Pad(string name, float x, float y, float width, float height)
	{
		GUITexture pad = Add<GUITexture>(name, 0, 0, 0);
		pad.pixelInset = new Rect(x, y, width, height);
		return pad;
	}

	public static void Load(string name)
	{
		// Objects of the old scene are dropped, but the scripts' static fields keep their values
		// until some Start resets them.
		GameObject.scene.Clear();
		scene = Application.loadedLevelName = name;
		Application.openedURL = null;
		Application.hasQuit = false;
		started = false;
		Screen.width = 800;
		Screen.height = 480;
		// 0.02 seconds a frame, so 50 frames make one second of game time.
		Time.deltaTime = 0.02f;
		if (name == "menu")
		{
			Add<play_ui>("menu", 0, 0, 0).stil = new GUIStyle();
			Add<Camera>("camera", 0, 1, -10);
			// The 2x2x1 box around (0, 1, 0) sits straight ahead of the camera along z.
			Add<tac2>("moreGames", 0, 1, 0).gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
		}
		else if (name == "menu2")
		{
			play_ui_2 menu = Add<play_ui_2>("menu2", 0, 0, 0);
			menu.stil = new GUIStyle();
			menu.stilRate = new GUIStyle();
			menu.stilGaz = new GUIStyle();
			menu.arkaplan = new Texture2D();
		}
		else if (name == "level_select")
			Add<level_select>("level_select", 0, 0, 0).stil = new GUIStyle();
		else if (name.StartsWith("level"))
			Level();
	}

	static void Level()
	{
		// A box 1 high centred at y = -0.5, so its top is at y = 0.
		Add<BoxCollider>("ground", 0, -0.5f, 0).size = new Vector3(200, 1, 200);
		carScript car = Add<carScript>("bus", 0, 0.6f, 0);
		GameObject bus = car.gameObject;
		bus.AddComponent<collision_detect>();
		BoxCollider body = bus.AddComponent<BoxCollider>();
		body.center = new Vector3(0, 1.5f, 0);
		body.size = new Vector3(2.5f, 2, 10);
		GameObject skid = new GameObject("skid");
		WheelCollider[] wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			wheels[i] = bus.AddComponent<WheelCollider>();
			// Index 0 gives (-1, 0, 3.5) and index 3 gives (1, 0, -3.5): even indices have x -1
			// and the first two have z 3.5, matching the order assigned to the car below.
			wheels[i].center = new Vector3(i % 2 == 0 ? -1 : 1, 0, i < 2 ? 3.5f : -3.5f);
			// Each wheel's own object sits at the origin, apart from the bus, and reaches its
			// collider through CorrespondingCollider.
			wheelAlignment wheel = Add<wheelAlignment>("wheel" + i, 0, 0, 0);
			wheel.CorrespondingCollider = wheels[i];
			wheel.SlipPrefab = skid;
		}
		car.onSolTeker = wheels[0];
		car.onSagTeker = wheels[1];
		car.arkaSolTeker = wheels[2];
		car.arkaSagTeker = wheels[3];
		Camera front = Add<Camera>("frontCamera", 0, 5, -10);
		front.gameObject.AddComponent<SmoothFollow>().target = bus.transform;
		Camera back = Add<Camera>("backCamera", 0, 3, -6);
		back.transform.rotation = Quaternion.Euler(0, 180, 0);
		multiTouch controls = Add<multiTouch>("controls", 0, 0, 0);
		controls.gameObject.AddComponent<AudioSource>();
		controls.korna = new AudioClip();
		controls.stil = new GUIStyle();
		controls.wheelTexture = new Texture2D();
		controls.gazPedali = Pad("gas", 680, 20, 100, 160);
		controls.frenPedali = Pad("brake", 560, 20, 100, 120);
		// Both gear pads share one rect; Status reads the gear from whether vitesD is enabled.
		controls.vitesD = Pad("gearD", 440, 20, 100, 80);
		controls.vitesR = Pad("gearR", 440, 20, 100, 80);
		controls.kamera2 = Pad("cameraButton", 700, 380, 80, 80);
		controls.kamera_on = front;
		controls.kamera_arka = back;
		controls.lamba_sag = Add<Renderer>("lampRight", 1, 1, -5).gameObject;
		controls.lamba_sol = Add<Renderer>("lampLeft", -1, 1, -5).gameObject;
		Add<GUIText>("clock", 0.5f, 0.95f, 0).gameObject.AddComponent<timer>();
		// The trigger box spans x -2 to 2 and z 24 to 36, ahead of the bus along z.
		Add<EndStateControl>("parking", 0, 0.5f, 30).gameObject.AddComponent<BoxCollider>().size = new Vector3(4, 1, 12);
	}

	//Start once on a newly loaded scene, then each message on every object; a LoadLevel loads the next frame's scene.
	public static void Frame()
	{
		// Application.LoadLevel only records a name, so the new scene is built here, at the start
		// of the next frame, before any message.
		if (Application.loadedLevelName != scene)
			Load(Application.loadedLevelName);
		Input.touches = touches.ToArray();
		for (int m = started ? 1 : 0; m < messages.Length; m++)
			foreach (GameObject g in GameObject.scene.ToArray())
				g.SendMessage(messages[m]);
		started = true;
		// A click counts as a button press for one frame only.
		Input.mouseButtonDown = false;
		// Touch is a struct, so each changed copy must be written back; a touch is Began in a
		// command's first frame and Stationary in the rest.
		for (int i = 0; i < touches.Count; i++)
		{
			Touch touch = touches[i];
			if (touch.phase == TouchPhase.Began)
				touch.phase = TouchPhase.Stationary;
			touches[i] = touch;
		}
	}

	//one typed line: touch ID X Y PHASE, click X Y, send OBJECT MESSAGE or frame [N]; a frame answers what the player would see.
	public static string Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return null;
		if (w[0] == "touch")
			touches.Add(new Touch { fingerId = int.Parse(w[1]), position = new Vector2(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture)), phase = Enum.Parse<TouchPhase>(w[4]) });
		else if (w[0] == "click")
		{
			Input.mousePosition = new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0);
			Input.mouseButtonDown = true;
		}
		else if (w[0] == "send")
			Find(w[1]).SendMessage(w[2]);
		else if (w[0] == "frame")
		{
			// "frame 3" runs three frames and "frame" one; the loop stops early once a script
			// quits, and "frame 0" runs none but still reports.
			for (int n = w.Length > 1 ? int.Parse(w[1]) : 1; n > 0 && !Application.hasQuit; n--)
				Frame();
			// After "touch 0 700 100 Began" and "frame 3", the first frame sees Began, the next
			// two Stationary, and the next command starts with no touches.
			touches.Clear();
			return Status();
		}
		else
			return "unknown command: " + line;
		return null;
	}

	static string Status()
	{
		GameObject controls = Find("controls");
		// Scenes without a controls object, such as the menus and level select, get this short
		// line.
		if (controls == null)
			return string.Format("[{0}] url={1} loaded={2} quit={3}", scene, Application.openedURL, Application.loadedLevelName, Application.hasQuit);
		multiTouch m = controls.GetComponent<multiTouch>();
		// horn is how many clips the controls' AudioSource has played so far in this scene.
		return string.Format(CultureInfo.InvariantCulture, "[{0}] wheel={1:F1} direksiyon={2} motorInput={3} fren={4} steer={5:F1} clock={6} gear={7} camera={8} lamps={9} cameraAt={10} horn={11} gameOver={12} end={13}",
			scene, multiTouch.wheelAngle, carScript.direksiyon, carScript.motorInput, carScript.fren, Find("bus").GetComponent<carScript>().onSolTeker.steerAngle,
			Find("clock").GetComponent<GUIText>().text, m.vitesD.enabled ? "D" : "R", m.kamera_on.enabled ? "front" : "back", m.lamba_sag.renderer.enabled ? "on" : "off",
			m.kamera_on.transform.position, controls.GetComponent<AudioSource>().played.Count, collision_detect.gameOverKontrol, EndStateControl.EndGameState);
	}
}
