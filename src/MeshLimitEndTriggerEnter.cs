/*
 * Marks the 220-second level finished only when an object named Body enters this trigger; other
 * colliders are ignored.
 */
using UnityEngine;

[System.Serializable]
public class MeshLimitEndTriggerEnter : MonoBehaviour {
		
	public virtual void OnTriggerEnter (Collider collider) {
		if(collider.gameObject.name == "Body") {
			Debug.Log("FINISH!");
			Gameplay_180sec.isCurrentLevelFinished = true;
		}	
	}

	public virtual void Main () {
	}
}
