/*
 * Ends the 90-second game when an object named ColliderArea leaves this object's trigger; other
 * objects leaving change nothing.
 */
using UnityEngine;

[System.Serializable]
public class ObjectColliderArea : MonoBehaviour {
	
	public GameObject ColliderArea;

	public virtual void OnTriggerExit (Collider collisionInfo){
		
		if (collisionInfo.transform.name == "ColliderArea") {
			print ("CollisionArea no longer in contact with " + collisionInfo.transform.name + ". Game over.");
			Gameplay.isGameOver = true;
		}
	}
	
	public virtual void FixedUpdate () {
	}

	public virtual void Main () {
		ColliderArea = GameObject.Find("ColliderArea");
	}
}
