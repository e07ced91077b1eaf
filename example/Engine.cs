// The host: does the Unity engine's part for the scripts of src/, and no more. It builds each
// scene's objects, calls the scripts' messages by name, runs the frames and takes the player's
// commands, one a line, from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Drives the scripts through static state alone: Load builds a scene, Frame runs one frame,
/// Command turns one player line into frames or messages, and Main loops over standard input.
/// </summary>
static public class Engine {

	// The level controller of the loaded scene.
	static Type Controller => Application.loadedLevel is 7 or 8 ? typeof(Gameplay_180sec) : typeof(Gameplay);
	/// <summary>
	/// Reads a public static field by reflection from the controller of the loaded scene, so Drawn
	/// and PrintState serve both controllers; the field must exist on both, or GetField yields null
	/// and GetValue throws.
	/// </summary>
	static object Get (string field) { return Controller.GetField(field).GetValue(null); }

	static public void Load (int level) {
		// Every object not marked kept by DontDestroyOnLoad goes first; the list is copied because
		// Destroy removes each object from live while it is walked.
		foreach (var o in GameObject.live.Where(o => !o.kept).ToList())
			Object.Destroy(o);
		Application.loadedLevel = level;
		// Kept objects stay ahead of this count in live, so only the new scene's objects receive
		// Awake, Main and Start below.
		int first = GameObject.live.Count;
		if (level == 0) {
			Make("Game Music", typeof(AudioSource), typeof(GameMusic));
			Make("Gameplay", typeof(Gameplay), typeof(AudioSource));
			Make("Level Select", typeof(ChooseLevelScreen));
		} else if (level <= 10) {
			Make("Tractor1", typeof(Rigidbody), typeof(ObjectMove), typeof(DistanceTraveled), typeof(CheckJointBreak), typeof(JointBreakExplosion));
			foreach (var name in new[] { "WheelFR", "WheelRR", "ColliderArea", "Chain3" })
				Make(name);
			Make("SpawningText", typeof(Animation));
			Make("FPS", typeof(GUIText), typeof(FPSCounter));
			Make("Level Music", typeof(MusicManager));
			Make("Menu", typeof(ChooseLevelScreen));
			Make("Game Over", typeof(GameOverScreen));
			if (level is 7 or 8) {
				Make("Gameplay", typeof(Gameplay_180sec), typeof(AudioSource), typeof(HUD_180sec));
				Make("Track", typeof(ObjectColliderArea_180sec));
				Make("Finish", typeof(MeshLimitEndTriggerEnter));
			} else {
				Make("Gameplay", typeof(Gameplay), typeof(AudioSource), typeof(HUD));
				Make("Track", typeof(ObjectColliderArea));
				Make("Finish", typeof(MeshLimitEndCollision));
			}
			if (level == 8)
				Make("Car", typeof(CarCollision_lvl8));
			if (level is 4 or 5) {
				Make("Trailer", level == 4 ? typeof(Level4Behaviour) : typeof(Level5Behaviour));
				for (int i = 1; i <= 3; i++)
					Make((level == 4 ? "Grain Sack" : "Concrete Pipe") + i);
			}
		} else
			Make("Full Version", typeof(GetFullVersionLink));
		var built = GameObject.live.Skip(first).ToList();
		// Each message reaches all new objects before the next is sent, so every Awake has run
		// before any Start.
		foreach (var message in new[] { "Awake", "Main", "Start" })
			Send(built, message);
	}

	// Art and sound are blank placeholders: a texture named after its field, a clip after the scene.
	static void Make (string name, params Type[] types) {
		var o = new GameObject(name);
		foreach (var type in types) {
			var c = o.AddComponent(type);
			// Only fields still null after construction are filled, so initializer values stay; a
			// Texture field named level2_locked_btn gets a texture of that name, which Button
			// records and look prints.
			foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null)) {
				if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
				if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
				if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = "Level" + Application.loadedLevel });
			}
		}
	}

	// The menu is drawn only while it is on, the game-over screen only once the round is over.
	static bool Drawn (GameObject o) {
		if (o.name == "Menu")
			return Gameplay.isMenuScreenOn;
		return o.name != "Game Over" || (bool)Get("isGameOver");
	}

	// Calls a message by name on each enabled script of the objects, as the engine does.
	static public void Send (IEnumerable<GameObject> objects, string message, params object[] args) {
		// Lists are copied so scripts may create or destroy objects during a call; the bool test
		// then skips components destroyed meanwhile, and ?. skips scripts lacking a public method
		// of that name.
		foreach (var o in objects.ToList())
			foreach (var c in o.components.OfType<MonoBehaviour>().ToList())
				if (c && c.enabled && (message != "OnGUI" || Drawn(o)))
					c.GetType().GetMethod(message)?.Invoke(c, args);
	}

	static public void Frame () {
		GUI.drawn.Clear();
		// While timeScale is 0 the physics step is skipped, but Update and OnGUI still run, so
		// menus keep answering.
		if (Time.timeScale != 0)
			Send(GameObject.live, "FixedUpdate");
		Send(GameObject.live, "Update");
		Send(GameObject.live, "OnGUI");
		int? next = Application.levelNameToLoad == "CHOOSE_LEVEL" ? 0 : Application.levelToLoad;
		// Both requests are cleared before loading, so one made by the new scene's Awake or Start
		// waits for the next frame's end; loading last keeps objects alive through the whole
		// frame.
		Application.levelToLoad = null;
		Application.levelNameToLoad = null;
		if (next != null)
			Load(next.Value);
	}

	static public void Command (string line) {
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An empty line gives null and reaches the unknown-command message; a missing or
		// non-numeric argument below throws from indexing or Parse.
		switch (w.FirstOrDefault()) {
		case "click":
		case "hold":
			// Pixels from the top left; click presses for one frame, hold for its count (hold 700
			// 400 300 runs 300 frames), then the pointer is released.
			GUI.pointer = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
			for (int i = w[0] == "click" ? 1 : int.Parse(w[3]); i > 0; i--)
				Frame();
			GUI.pointer = null;
			break;
		case "frames":
			for (int i = int.Parse(w[1]); i > 0; i--)
				Frame();
			break;
		case "collide":
		case "enter":
		case "leave":
		case "break":
			var target = GameObject.Find(w[1]);
			if (target == null)
				Console.WriteLine("There is no " + w[1] + " in this scene.");
			else if (w[0] == "break")
				Send(new[] { target }, "OnJointBreak", float.Parse(w[2]));
			else {
				// The remaining words name a throwaway object with a Collider, e.g. enter Finish
				// Body makes one named Body; it is destroyed afterwards so it leaves live.
				var other = new GameObject(string.Join(" ", w.Skip(2)));
				var collider = (Collider)other.AddComponent(typeof(Collider));
				if (w[0] == "collide")
					Send(new[] { target }, "OnCollisionEnter", new Collision { collider = collider });
				else
					Send(new[] { target }, w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
				Object.Destroy(other);
			}
			break;
		case "load":
			Load(int.Parse(w[1]));
			break;
		case "look":
			// Shows the previous frame's controls, then each GUIText and each object's first
			// AudioSource that is playing.
			GUI.drawn.ForEach(Console.WriteLine);
			foreach (var o in GameObject.live) {
				if (o.GetComponent<GUIText>() is GUIText text)
					Console.WriteLine("GUIText " + o.name + " " + text.text);
				if (o.audio is AudioSource audio && audio.isPlaying)
					Console.WriteLine("Playing " + audio.clip.name + " on " + o.name);
			}
			break;
		default:
			Console.WriteLine("Unknown command: " + line);
			break;
		}
	}

	static public void PrintState () {
		Console.WriteLine($"[scene {Application.loadedLevel} | time {Get("globalTime"):0.00} | points {Get("levelPoints")}/{Get("globalPoints")} | distance {DistanceTraveled.distanceTraveled} | game over {Get("isGameOver")} | finished {Get("isCurrentLevelFinished")} | paused {Get("isGamePaused")} | menu {Gameplay.isMenuScreenOn}]");
	}

	static public void Main () {
		// Reads until Quit is recorded or input ends; a quit is seen only after its command
		// finishes.
		Load(0);
		PrintState();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			Command(line);
			PrintState();
		}
	}
}
