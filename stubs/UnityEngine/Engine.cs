// Stands in for the Unity engine (its UnityEngine API): the engine's static services and value
// types, with only the members that the scripts of src/, the host in example/ and the tests call.
// Scene loads and quitting are recorded here and carried out by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	static public class Debug {
		static public void Log (object message) { Console.WriteLine(message); }
	}

	static public class Application {
		static public int loadedLevel;
		static public int? levelToLoad;
		static public string levelNameToLoad;
		static public bool hasQuit;

		static public void LoadLevelAsync (int index) { levelToLoad = index; }
		static public void LoadLevel (string name) { levelNameToLoad = name; }
		// No browser is opened: the address is printed.
		static public void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
		static public void Quit () { Console.WriteLine("Application.Quit"); hasQuit = true; }
	}

	// Kept in memory for the run.
	static public class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static public int GetInt (string key) { return ints.GetValueOrDefault(key); }
		static public void SetInt (string key, int value) { ints[key] = value; }
		static public void DeleteAll () { ints.Clear(); }
	}

	// Every frame lasts 0.02 s; as in the engine, deltaTime is scaled by timeScale (0 while paused).
	static public class Time {
		static public float unscaledDeltaTime = 0.02f;
		static public float timeScale = 1;
		static public float deltaTime => unscaledDeltaTime * timeScale;
	}

	static public class Screen {
		static public int width = 800;
		static public int height = 480;
		static public int sleepTimeout;
	}

	static public class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// There is no keyboard or joystick: every axis reads 0.
	static public class Input {
		static public float GetAxis (string axisName) { return 0; }
	}

	static public class Mathf {
		static public float Clamp (float value, float min, float max) { return Math.Clamp(value, min, max); }
		static public int FloorToInt (float f) { return (int)Math.Floor(f); }
		static public float Abs (float f) { return Math.Abs(f); }
	}

	// Controls answer the pointer, which the host presses at a screen pixel (from the top left);
	// every control drawn in the frame is recorded so that the host can show the screen.
	static public class GUI {
		static public Vector3? pointer;
		static public List<string> drawn = new List<string>();
		static Stack<Vector3> groups = new Stack<Vector3>();
		static Vector3 origin;

		static public void BeginGroup (Rect position) {
			groups.Push(origin);
			origin = origin + new Vector3(position.x, position.y, 0);
		}

		static public void EndGroup () { origin = groups.Pop(); }

		static bool Control (string kind, Rect r, string content) {
			r = new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
			drawn.Add(kind + " " + r + " " + content);
			return pointer is Vector3 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}

		static public bool Button (Rect position, Texture image, GUIStyle style) { return Control("Button", position, image.name); }
		static public bool Button (Rect position, string text) { return Control("Button", position, text); }
		static public bool RepeatButton (Rect position, string text) { return Control("RepeatButton", position, text); }
		static public void Label (Rect position, string text) { Control("Label", position, text); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString () { return $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		static public Vector3 forward => new Vector3(0, 0, 1);
		static public Vector3 back => new Vector3(0, 0, -1);
		static public Vector3 left => new Vector3(-1, 0, 0);
		static public Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		static public Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		static public Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}
}
