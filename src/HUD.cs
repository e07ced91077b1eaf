using UnityEngine;

/// <summary>
/// Shows Gameplay's countdown in whole seconds at the top of the screen. Gameplay sets
/// hTimeValueCorrect once the time is under 10; like the other corrections it is subtracted.
/// </summary>
public class HUD : MonoBehaviour {

	static public int hTimeValueCorrect;

	public virtual void OnGUI () {
		GUI.Label(GUIMatrix.ResizeGUI(new Rect(390 - hTimeValueCorrect, 10, 40, 30)), "" + Mathf.FloorToInt(Gameplay.globalTime));
	}
}
