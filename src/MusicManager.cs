/*
 * On Awake, switches the AudioSource on the object named Game Music to NewMusic and starts it
 * playing.
 */
using UnityEngine;

[System.Serializable]
public class MusicManager : MonoBehaviour {
	public AudioClip NewMusic;
	
	public virtual void Awake () {
		GameObject audioObj = GameObject.Find("Game Music");
		audioObj.audio.clip = NewMusic;
		audioObj.audio.Play();
	}

	public virtual void Main () {
	}
}
