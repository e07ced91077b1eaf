/*
 * Runs the same timed flow as Gameplay for the 220-second mode, with its own static score,
 * countdown and screen flags. Start clears the game-over flags of both modes, since ObjectMove
 * checks both before driving. It also sets the countdown to 220. FixedUpdate counts down and saves
 * and quits on ObjectMove's exit request. It shows a paused summary and unlocks the next level
 * when the level is finished, and shows the game-over screen and pauses this object's audio when
 * time runs out.
 */
using UnityEngine;

[System.Serializable]
public class Gameplay_180sec : MonoBehaviour
{
	static public int globalPoints;
	public int gainPoints = 3;
	static public int levelPoints;
	public int losePoints = 3;
	static public bool isGameOver;
	static public bool gameSound = true;
	static public float globalTime = 220;
	/// <summary>
	/// This field starts at 10, but Start and restartLevel set it to 220 before any countdown runs.
	/// </summary>
	static public float globalTime2 = 10;
	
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
		Gameplay_180sec.isGameOver = false;
		Gameplay.isGameOver = false;
		isSuccessMsgScreenOn = false;
		isMissionFailedMsgScreenOn = false;
		isCurrentLevelFinished = false;
		Time.timeScale = 1;
		isExplosionStarted = false;
		
		currentLevel = Application.loadedLevel;

		globalTime2 = 220;
	}
	
	public virtual void playLevelMusic () {
		// Plays this object's AudioSource, where the Gameplay version does nothing.
		this.audio.Play();
	}
	
	static public void addLevelPoints (int gainPoints) {
		levelPoints += gainPoints;
	}
	
	static public void addGlobalPoints () {
		globalPoints += levelPoints;
	}
	
	static public void removeLevelPoints (int losePoints) {
		levelPoints -= losePoints;
	}
	
	public virtual void changeLevel () {
	}
	
	static public void loadNextLevel () {
		nextLevel = Application.loadedLevel + 1;
		Application.LoadLevelAsync(nextLevel);
	}
	
	static public void showLevelScreen () {
		isShowLevelScreenOn = true;
	}
	
	static public void showScore () {
	}

	static public void showSummaryScreen () {
		isSummaryScreenOn = true;
	}
	
	static public void showGameOverScreen () {
		isGameOverScreenOn = true;
	}
	
	static public void showMenuScreen () {
		isMenuScreenOn = true;
	}
	
	static public void hideMenuScreen () {
		isMenuScreenOn = false;
	}
	
	static public void testParameter (int test1, int test2) {
		var sum = test1 * test2;
	}
	
	public virtual void OnGui () {
	}
	
	static public void globalTimeCount () {
		if (!isGameOver) {
			globalTime2 -= Time.deltaTime;
			// globalTime never goes above 220. Adding time past 220 raises globalTime2, but the
			// shown value stays at 220 until globalTime2 falls back under it.
			globalTime = Mathf.Clamp(globalTime2, 0, 220);
		}
	}
	
	static public void pauseAnimation () {
		isGamePaused = true;
		Time.timeScale = 0;
	}
		
	static public void restoreAnimation () {
		isGamePaused = false;
		Time.timeScale = 1;
	}
	
	static public void restartLevel () {
		globalTime2 = 220;
		Application.LoadLevelAsync(Application.loadedLevel);		

	}

	static public void resetGlobalPoints () {
		globalPoints = 0;
	}

	static public void tractorExplode () {
		isExplosionStarted = true;
	}
	
	
	static public void addLevelTime (float gainTime) {
		Gameplay_180sec.globalTime2 += gainTime;
	}
	
	static public void removeLevelTime (float loseTime) {
		Gameplay_180sec.globalTime2 -= loseTime;
	}
	
	public virtual void FixedUpdate () {
		globalTimeCount ();
		
		if (ObjectMove.applicationExit) {
			PlayerPrefs.SetInt("Player Score", globalPoints);
			
			Application.Quit();
			Debug.Log("Application quit was successful.");
		}
		
		// MeshLimitEndTriggerEnter sets this flag. ObjectColliderArea_180sec clears it on failure
		// and also sets isGameOver, so this block is skipped.
		if (Gameplay_180sec.isCurrentLevelFinished && !isGameOver) {
			isSuccessMsgScreenOn = true;
			addGlobalPoints();
			showSummaryScreen();
			pauseAnimation();
			
			PlayerPrefs.SetInt("Level" + (currentLevel + 1) + " unlocked", 1);
			Debug.Log("Level" + (currentLevel + 1) + " unlocked");
		}
		
		if (globalTime == 0)
			isGameOver = true;
		
		if (globalTime < 10)
			HUD_180sec.hTimeValueCorrect = 0;
		
		if (isGameOver) {
			showGameOverScreen();
			audio.Pause();
		}
	}

	public virtual void Main () {
		Chain3 = GameObject.Find("Chain3");
	}
}
