// Stands in for the Unity engine (its UnityEngine API): only the members that the scripts of src/,
// the host in example/ and the tests call. The objects of the current scene, their components, and
// no physics, rendering or sound beyond the values that the scripts read back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;

		// As in the engine, a missing or destroyed object converts to false.
		static public implicit operator bool (Object o) { return o is not null && !o.destroyed; }

		static public void Destroy (Object o) {
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (o is GameObject g) {
				GameObject.live.Remove(g);
				g.components.ForEach(k => k.destroyed = true);
			}
		}

		static public void DontDestroyOnLoad (Object o) { ((GameObject)o).kept = true; }
	}

	public class GameObject : Object {
		// The live objects of the current scene, and those kept by DontDestroyOnLoad.
		static public List<GameObject> live = new List<GameObject>();
		public bool kept;
		public List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			live.Add(this);
			AddComponent(typeof(Transform));
		}

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Transform transform => GetComponent<Transform>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();

		static public GameObject Find (string name) { return live.Find(o => o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		static public void print (object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		// The scenes' objects have no parent, so their local position is their position.
		public Vector3 localPosition => position;

		public void Rotate (Vector3 angles) {
			var e = eulerAngles + angles;
			eulerAngles = new Vector3((e.x % 360 + 360) % 360, (e.y % 360 + 360) % 360, (e.z % 360 + 360) % 360);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public Vector3 position { get => transform.position; set => transform.position = value; }

		public void MovePosition (Vector3 position) { transform.position = position; }
		// Mass 1: a force changes the velocity by force × deltaTime.
		public void AddForce (Vector3 force, ForceMode mode) { velocity = velocity + force * Time.deltaTime; }
		public void AddForce (float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
	}

	public class Animation : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class GUIText : Component {
		public string text;
	}

	public class Collider : Component {
	}

	public class Collision {
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class GUIStyle {
	}

	public class GUISkin {
	}

	public enum ForceMode { Force }

	public class RequireComponent : Attribute {
		public RequireComponent (Type type) { }
	}
}
