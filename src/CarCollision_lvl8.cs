using UnityEngine;

public  class CarCollision_lvl8 : MonoBehaviour {
	
	 /// <summary>
	 /// Only contact with an object named Body2 starts the explosion.
	 /// </summary>
	 public void OnCollisionEnter (Collision collision) {
		//if Car collided with tractor - make him explode 
	if(collision.collider.gameObject.name == "Body2"){		
		
		print("Car touched Tractor - explosion started!");
		
		Gameplay_180sec.isCurrentLevelFinished = false; 
		
		TractorExplosion_lvl8.TractorExplode();
		
	}	
}
 
}
