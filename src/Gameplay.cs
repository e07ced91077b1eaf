/*
 * Keeps the 90-second mode's state in static fields that other components read and write: the
 * score totals, the countdown, the finished and game-over flags, and the flags that show the menu,
 * summary and game-over screens. Static fields outlive a scene, so Start resets the per-level
 * flags and the countdown each time a scene loads. Each physics step, FixedUpdate runs the
 * countdown and saves the score and quits when ObjectMove asks. It turns a finished level into a
 * paused summary that unlocks the next level, and an expired timer into the game-over screen.
 */
using UnityEngine;

[System.Serializable]
public class Gameplay : MonoBehaviour
{
	static public int globalPoints;
	public int gainPoints = 3;
	static public int levelPoints;
	public int losePoints = 3;
	static public bool isGameOver;
	static public bool gameSound = true;
	/// <summary>
	/// globalTime is the clamped value used for checks. globalTime2 is the running countdown that
	/// addLevelTime and removeLevelTime change, and it can drop below zero.
	/// </summary>
	static public float globalTime = 90;
	static public float globalTime2 = 90;
	
	static public int currentLevel;
	static public bool isCurrentLevelFinished;
	static public bool isSuccessMsgScreenOn;
	static public bool isMissionFailedMsgScreenOn;
	
	static public int nextLevel;
	static public bool isSummaryScreenOn;
	static public bool isGameOverScreenOn;
	static public bool isShowLevelScreenOn;
	static public bool isMenuScreenOn;
	public GameObject Chain3;
	static public bool isExplosionStarted;
    static public bool isTractorOnTheRoof;
	
	static public bool isGamePaused;
	static public bool isSoundOn = true;
	
	public AudioClip[] track;

	public virtual void Start() {
		Gameplay.isGameOver = false;
		Gameplay.isSuccessMsgScreenOn = false;
		Gameplay.isMissionFailedMsgScreenOn = false;
		Gameplay.isCurrentLevelFinished = false;
		Time.timeScale = 1;
		isExplosionStarted = false;
		
		Gameplay.currentLevel = Application.loadedLevel;
		
		globalTime2 = 90;
		
		
		// ObjectMove refuses to drive while either mode's game-over flag is set, so both are
		// cleared here.
		Gameplay_180sec.isGameOver = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public virtual void playLevelMusic () {
	}
	
	static public void addLevelPoints (int gainPoints) {
		Gameplay.levelPoints += gainPoints;
	}
	
	static public void addGlobalPoints () {
		Gameplay.globalPoints += Gameplay.levelPoints;
	}
	
	static public void removeLevelPoints (int losePoints) {
		Gameplay.levelPoints -= losePoints;
	}
	
	public virtual void changeLevel () {
	}
	
	static public void loadNextLevel () {
		Gameplay.nextLevel = Application.loadedLevel + 1;
		Application.LoadLevelAsync(Gameplay.nextLevel);
	}
	
	static public void showLevelScreen () {
		Gameplay.isShowLevelScreenOn = true;
	}
	
	static public void showScore () {
	}

	static public void showSummaryScreen () {
		Gameplay.isSummaryScreenOn = true;
	}
	
	static public void showGameOverScreen () {
		Gameplay.isGameOverScreenOn = true;
	}
	
	static public void showMenuScreen () {
		Gameplay.isMenuScreenOn = true;
	}
	
	static public void hideMenuScreen () {
		Gameplay.isMenuScreenOn = false;
	}
	
	static public void testParameter (int test1, int test2) {
		var sum = test1 * test2;
	}
	
	public virtual void OnGui () {
	}
	
	static public void globalTimeCount () {
		if (!Gameplay.isGameOver) {
			// The countdown only runs while the game is not over. The clamp keeps globalTime
			// between 0 and 90: 0.01 left minus a 0.02 step gives −0.01, and globalTime reads
			// exactly 0.
			globalTime2 -= Time.deltaTime;
			globalTime = Mathf.Clamp(globalTime2, 0, 90);
		}
	}
	
	static public void pauseAnimation () {
		Gameplay.isGamePaused = true;
		Time.timeScale = 0;
	}
		
	static public void restoreAnimation () {
		Gameplay.isGamePaused = false;
		Time.timeScale = 1;
	}
	
	static public void restartLevel () {
		globalTime2 = 90;
		Application.LoadLevelAsync(Application.loadedLevel);		

	}

	static public void resetGlobalPoints () {
		Gameplay.globalPoints = 0;
	}

	static public void tractorExplode () {
		Gameplay.isExplosionStarted = true;
	}
	
	
	static public void addLevelTime (float gainTime) {
		Gameplay.globalTime2 += gainTime;
	}
	
	static public void removeLevelTime (float loseTime) {
		Gameplay.globalTime2 -= loseTime;
	}
	
	public virtual void FixedUpdate () {
		globalTimeCount ();
		
		if (ObjectMove.applicationExit) {
			PlayerPrefs.SetInt("Player Score", globalPoints);
			
			Application.Quit();
			Debug.Log("Application quit was successful.");
		}
		
		if (Gameplay.isCurrentLevelFinished && !Gameplay.isGameOver) {
			Gameplay.isSuccessMsgScreenOn = true;
			Gameplay.addGlobalPoints();
			Gameplay.showSummaryScreen();
			// Pausing sets timeScale to 0, and Unity then stops calling FixedUpdate, so this block
			// normally runs in a single step. The key names the next build index, so level 3
			// stores "Level4 unlocked".
			Gameplay.pauseAnimation();
			
			PlayerPrefs.SetInt("Level" + (currentLevel + 1) + " unlocked", 1);
			Debug.Log("Level" + (currentLevel + 1) + " unlocked");
		}
		
		// An exact comparison works here because the clamp returns 0 for any negative time left.
		if (globalTime == 0)
			Gameplay.isGameOver = true;
		
		if (globalTime < 10)
			HUD.hTimeValueCorrect = 3;
		
		if (Gameplay.isGameOver) {
			Gameplay.showGameOverScreen();
			audio.Pause();
		}
	}

	public virtual void Main () {
		Chain3 = GameObject.Find("Chain3");
	}
}
