using UnityEngine;

/// <summary>
/// A crash: starts the tractor's explosion on Gameplay and ends the round there.
/// </summary>
public class TractorExplosion : MonoBehaviour {

	static public void TractorExplode () {
		Gameplay.tractorExplode();
		Gameplay.isGameOver = true;
	}
}
