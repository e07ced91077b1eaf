/*
 * Fails the 220-second level when an object named ColliderArea leaves this trigger.
 */
using UnityEngine;

[System.Serializable]
public class ObjectColliderArea_180sec : MonoBehaviour {
	
	public GameObject ColliderArea;

	public virtual void OnTriggerExit (Collider collisionInfo){
		
		if (collisionInfo.transform.name == "ColliderArea") {
			print ("CollisionArea no longer in contact with " + collisionInfo.transform.name + ". Game over.");
			// Clearing the finished flag and setting isGameOver together keep Gameplay_180sec from
			// showing the success summary before the tractor explosion starts.
			Gameplay_180sec.isCurrentLevelFinished = false;
			Gameplay_180sec.isGameOverScreenOn = true;
			Gameplay_180sec.isGameOver = true;
			TractorExplosion_lvl8.TractorExplode();
		}
	}

	public virtual void FixedUpdate () {
	}

	public virtual void Main () {
		ColliderArea = GameObject.Find("ColliderArea");
	}
}
