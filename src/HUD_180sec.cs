using UnityEngine;

/// <summary>
/// Shows Gameplay_180sec's countdown in whole seconds at the top of the screen. Gameplay_180sec sets
/// hTimeValueCorrect once the time is under 10; like the other corrections it is subtracted.
/// </summary>
public class HUD_180sec : MonoBehaviour {

	static public int hTimeValueCorrect;

	public virtual void OnGUI () {
		GUI.Label(GUIMatrix.ResizeGUI(new Rect(390 - hTimeValueCorrect, 10, 40, 30)), "" + Mathf.FloorToInt(Gameplay_180sec.globalTime));
	}
}
