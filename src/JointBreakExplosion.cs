/*
 * When a joint on this object breaks, it logs the force and clears Gameplay's finished flag so no
 * success summary shows, then starts TractorExplosion.
 */
using UnityEngine;

[System.Serializable]
public class JointBreakExplosion : MonoBehaviour {

	public virtual void OnJointBreak (float breakForce) {
		Debug.Log ("Joint Broke!, force: " + breakForce);
		
		print ("Joint broken. Tractor crashed" + breakForce);
		
		Gameplay.isCurrentLevelFinished = false;
		TractorExplosion.TractorExplode();
	}

	public virtual void Main () {
	}
}
