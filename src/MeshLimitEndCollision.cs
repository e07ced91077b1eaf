/*
 * Any collision with this object, whatever caused it, marks the 90-second Gameplay level as
 * finished.
 */
using UnityEngine;

[System.Serializable]
public class MeshLimitEndCollision : MonoBehaviour {

	public virtual void OnCollisionEnter (Collision collisionInfo) {
			 print ("FINISH! " + collisionInfo.transform.name);
			 Gameplay.isCurrentLevelFinished = true;
	}

	public virtual void Main () {
	}
}
