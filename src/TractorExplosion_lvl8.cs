using UnityEngine;

/// <summary>
/// A crash: starts the tractor's explosion on Gameplay_180sec and ends the round there.
/// </summary>
public class TractorExplosion_lvl8 : MonoBehaviour {

	static public void TractorExplode () {
		Gameplay_180sec.tractorExplode();
		Gameplay_180sec.isGameOver = true;
	}
}
