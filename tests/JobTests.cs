/*
 * Drives the game as a player would, feeding command lines to Engine.Command and then checking the
 * scripts' static fields and the stubs' recorded state: Application, PlayerPrefs, objects in
 * GameObject.live and the controls that look prints. xUnit makes a new instance for each test, so
 * the constructor's reset and the load of scene 0 come before every test. Run swaps the console so
 * a test can search the printed lines, such as look's controls or OpenURL.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's jobs, run through the host of example/ as a player meets them. Each test
// starts at the level screen, as the program does, with the statics that tests change reset.
public class JobTests {

	/// <summary>
	/// Statics outlive a test, so each one a test changes is put back here; Screen too, since one
	/// test doubles it.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll();
		Application.hasQuit = ObjectMove.applicationExit = Gameplay.isMenuScreenOn = Gameplay.isSummaryScreenOn = false;
		Gameplay.globalPoints = Gameplay.levelPoints = Gameplay_180sec.globalPoints = HUD.hTimeValueCorrect = 0;
		ObjectMove.axisH = 0;
		ObjectMove.keyAPressed = ObjectMove.keyDPressed = false;
		Screen.width = 800;
		Screen.height = 480;
		Engine.Load(0);
	}

	// Runs the player's commands through the host; returns what was printed.
	static string Run (params string[] commands) {
		// Output is captured for the commands; finally puts the console back even when a command
		// throws, so later tests still print.
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (var command in commands)
				Engine.Command(command);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void LevelSelectLoadsAnOpenLevelAndHidesTheMenu () {
		PlayerPrefs.SetInt("Level7 unlocked", 1);
		Gameplay.isMenuScreenOn = true;
		// The test expects this click to land on level 7's button, opened by the stored unlock
		// key; the scene changes at the end of that frame.
		Run("click 290 246");
		Assert.Equal(7, Application.loadedLevel);
		Assert.False(Gameplay.isMenuScreenOn);
		Run("load 0", "click 234 175");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelShowsItsLockedTextureAndIgnoresItsClick () {
		// The click at (294, 175) lies inside the recorded button, 269 to 319 across and 150 to
		// 200 down, yet scene 0 stays loaded.
		Assert.Contains("Button (269, 150, 50, 50) level2_locked_btn", Run("click 294 175", "look"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonsAreScaledToTheScreen () {
		Screen.width = 1600;
		Screen.height = 960;
		// At twice the screen size the old spot misses; its double, (468, 350), loads level 1.
		Run("click 234 175");
		Assert.Equal(0, Application.loadedLevel);
		Run("click 468 350");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void QuitStoresTheScoreAndEndsTheApplication () {
		Gameplay.globalPoints = 7;
		Run("click 380 332", "frames 1");
		Assert.Equal(7, PlayerPrefs.GetInt("Player Score"));
		Assert.True(Application.hasQuit);

		// The first quit left these set; clearing them lets the second part show its own quit.
		Application.hasQuit = ObjectMove.applicationExit = false;
		Gameplay_180sec.globalPoints = 9;
		Run("load 7", "click 700 50", "click 380 332", "frames 1");
		Assert.Equal(9, PlayerPrefs.GetInt("Player Score"));
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void HoldingTheButtonsDrivesTheTractor () {
		// 300 frames of 0.02 s are six seconds of driving right; the x range and speed 4 are the
		// expected outcome.
		Run("load 1", "hold 700 400 300");
		var tractor = GameObject.Find("Tractor1");
		float x = tractor.transform.position.x;
		Assert.InRange(x, 7, 9);
		Assert.Equal(4, ObjectMove.velocityV);
		Assert.True(tractor.rigidbody.velocity.x > 0);
		Assert.NotEqual(0, GameObject.Find("WheelFR").transform.eulerAngles.z);
		Run("hold 100 400 50");
		Assert.True(tractor.transform.position.x < x);
		// The engine sends OnGUI for each GUI event, several a frame: only the physics steps move it.
		x = tractor.transform.position.x;
		GUI.pointer = new Vector3(100, 400, 0);
		Engine.Send(GameObject.live, "OnGUI");
		GUI.pointer = null;
		Assert.Equal(x, tractor.transform.position.x);
	}

	[Fact]
	public void TractorStandsOnceTheRoundIsOverAndIsPushedBackWhenTilted () {
		Run("load 7", "leave Track ColliderArea", "hold 700 400 100");
		var tractor = GameObject.Find("Tractor1");
		Assert.Equal(0, tractor.transform.position.x);
		// The round is over, so only the tilt push moves it: 30 degrees gives a negative x speed,
		// 330 a positive one; speed is zeroed between so each sign comes from one push.
		tractor.transform.eulerAngles = new Vector3(0, 0, 30);
		Run("frames 1");
		Assert.True(tractor.rigidbody.velocity.x < 0);
		tractor.rigidbody.velocity = new Vector3(0, 0, 0);
		tractor.transform.eulerAngles = new Vector3(0, 0, 330);
		Run("frames 1");
		Assert.True(tractor.rigidbody.velocity.x > 0);
	}

	[Fact]
	public void InLevelMenuPausesHidesTheDriveButtonsAndLoadsALevel () {
		var shown = Run("load 2", "click 700 50", "frames 1", "look");
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("RepeatButton", shown);
		Assert.Contains("level1_btn", shown);
		Run("click 234 175");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Gameplay.isMenuScreenOn);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CountdownIsShownAndEndsTheRoundAtZero () {
		Assert.Contains("Label (390, 10, 40, 30) 89", Run("load 1", "frames 1", "look"));
		Gameplay.removeLevelTime(85);
		// Four seconds remain, shown as 4, and the label sits 3 further left, since HUD subtracts
		// hTimeValueCorrect, which Gameplay sets under 10.
		Assert.Contains("Label (387, 10, 40, 30) 4", Run("frames 1", "look"));
		var music = GameObject.Find("Gameplay").audio;
		// Started here so that its stop at game over can be observed.
		music.Play();
		Gameplay.removeLevelTime(10);
		Assert.Contains("menu_ok_btn", Run("frames 1", "look"));
		Assert.True(Gameplay.isGameOver);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void ShownTimeIsClampedAtBothEnds () {
		Run("load 1");
		// Adding 20 to a full 90 and then taking 200 show both clamps: 90 and 0.
		Gameplay.addLevelTime(20);
		Run("frames 1");
		Assert.Equal(90, Gameplay.globalTime);
		Gameplay.removeLevelTime(200);
		Run("frames 1");
		Assert.Equal(0, Gameplay.globalTime);
	}

	[Fact]
	public void FinishingALevelUnlocksTheNextOne () {
		Gameplay.levelPoints = 3;
		Run("load 3", "collide Finish Tractor1", "frames 1");
		Assert.True(Gameplay.isSummaryScreenOn);
		Assert.Equal(3, Gameplay.globalPoints);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Level4 unlocked"));
		// The in-level menu first, then the level 4 button that the unlock opened.
		Run("click 700 50", "click 414 175");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void FinishDoesNotCountOnceTheRoundIsOver () {
		Run("load 1", "leave Track ColliderArea", "collide Finish Tractor1", "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("Level2 unlocked"));
	}

	[Fact]
	public void LeavingTheTrackOrAJointBreakLosesTheLevel () {
		Run("load 2", "leave Track ColliderArea");
		Assert.True(Gameplay.isGameOver);
		Run("load 2", "break Tractor1 500");
		Assert.True(Gameplay.isGameOver);
		Assert.True(Gameplay.isExplosionStarted);
		Assert.Contains("menu_ok_btn", Run("frames 1", "look"));
	}

	[Fact]
	public void TriggersAndCollisionsWithOtherNamesChangeNothing () {
		// Objects with other names leave the round untouched; one frame costs the clock only 0.02
		// s, hence still above 89.
		Run("load 4", "leave Track Chain3", "leave Trailer Chain3", "collide Finish Chain3", "frames 1");
		Assert.False(Gameplay.isGameOver);
		Assert.True(Gameplay.globalTime > 89);
		Assert.False(GameObject.Find("SpawningText").animation.isPlaying);
		Run("load 8", "enter Finish Tractor1", "collide Car Body", "leave Track Chain3", "frames 1");
		Assert.False(Gameplay_180sec.isGameOver);
		Assert.False(Gameplay_180sec.isCurrentLevelFinished);
		Assert.False(Gameplay_180sec.isExplosionStarted);
	}

	[Theory]
	[InlineData(4, "Grain Sack", false)]
	[InlineData(5, "Concrete Pipe", true)]
	public void EachLostLoadCostsTenSecondsAndAllThreeEndTheRound (int level, string load, bool loadStays) {
		Run("load " + level, "leave Trailer " + load + "1");
		// One lost load costs ten seconds: 90 becomes 80.
		Assert.Equal(80, Gameplay.globalTime2);
		Assert.True(GameObject.Find("SpawningText").animation.isPlaying);
		Assert.Equal(loadStays, GameObject.Find(load + "1") != null);
		Run("leave Trailer " + load + "2", "frames 1");
		Assert.False(Gameplay.isGameOver);
		Run("leave Trailer " + load + "3", "frames 1");
		Assert.True(Gameplay.isGameOver);
	}

	[Fact]
	public void LongLevelsCountDownFrom220UnlockAtTheFinishAndEndInAnExplosion () {
		// The long levels start at 220, so one frame shows 219; Body triggers the finish, Body2
		// the car crash.
		Assert.Contains("Label (390, 10, 40, 30) 219", Run("load 7", "frames 1", "look"));
		Run("enter Finish Body", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("Level8 unlocked"));
		Run("load 8", "collide Car Body2");
		Assert.True(Gameplay_180sec.isGameOver);
		Assert.True(Gameplay_180sec.isExplosionStarted);
		Run("load 8", "leave Track ColliderArea");
		Assert.True(Gameplay_180sec.isGameOver);
		Assert.True(Gameplay_180sec.isExplosionStarted);
	}

	[Fact]
	public void DistanceIsTheTractorsWholeUnitsOfX () {
		Run("load 1");
		GameObject.Find("Tractor1").transform.position = new Vector3(12.7f, 0, 0);
		Run("frames 1");
		Assert.Equal(12, DistanceTraveled.distanceTraveled);
	}

	[Fact]
	public void DistanceStopsAt3000AndFreezesOnceTheRoundIsOver () {
		Run("load 7");
		var tractor = GameObject.Find("Tractor1").transform;
		// 5000 is capped at 3000, and a later move back to 50 once the round is over leaves it
		// there.
		tractor.position = new Vector3(5000, 0, 0);
		Run("frames 1");
		Assert.Equal(3000, DistanceTraveled.distanceTraveled);
		tractor.position = new Vector3(50, 0, 0);
		Run("leave Track ColliderArea", "frames 1");
		Assert.Equal(3000, DistanceTraveled.distanceTraveled);
	}

	[Fact]
	public void FrameCounterShowsTheAverageRateEveryHalfSecond () {
		FPSCounter.accum = FPSCounter.frames = 0;
		// Counter statics are zeroed first; 26 frames of 0.02 s pass half a second, and 1 / 0.02
		// reads 50.00.
		Run("load 1", "frames 26");
		Assert.Equal("50.00", GameObject.Find("FPS").GetComponent<GUIText>().text);
	}

	[Fact]
	public void FrameCounterWithoutAGUITextDisablesItself () {
		var counter = (FPSCounter)new GameObject("Counter").AddComponent(typeof(FPSCounter));
		// Made outside Load, so only Start is sent to it.
		Engine.Send(new[] { counter.gameObject }, "Start");
		Assert.False(counter.enabled);
	}

	[Fact]
	public void OneGameMusicPlayerSurvivesAndPlaysEachLevelsClip () {
		var player = GameObject.Find("Game Music");
		// After the round trip the one kept player is the same instance, still holding scene 3's
		// clip.
		Run("load 3", "load 0");
		Assert.Single(GameObject.live, o => o.name == "Game Music");
		Assert.Same(player, GameObject.Find("Game Music"));
		Assert.Equal("Level3", player.audio.clip.name);
		Assert.True(player.audio.isPlaying);
	}

	[Fact]
	public void GameOverOkLoadsTheLevelScreenAndOpensTheStorePage () {
		var output = Run("load 1", "leave Track ColliderArea", "frames 1", "click 400 317");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void FullVersionButtonOpensTheMarketPage () {
		// (799, 479) is the bottom-right pixel of the 800 by 480 screen.
		Assert.Contains("OpenURL market://details?id=", Run("load 11", "click 799 479"));
	}

	[Fact]
	public void LevelControllerCallsChangePointsTimeAndScenes () {
		Run("load 2");
		Gameplay.addLevelPoints(5);
		// 5 minus 2 level points move to the global total: 3.
		Gameplay.removeLevelPoints(2);
		Gameplay.addGlobalPoints();
		Assert.Equal(3, Gameplay.globalPoints);
		Gameplay.resetGlobalPoints();
		Assert.Equal(0, Gameplay.globalPoints);
		Gameplay.addLevelTime(4);
		// 90 plus 4 minus 1 gives 93.
		Gameplay.removeLevelTime(1);
		Assert.Equal(93, Gameplay.globalTime2);
		Gameplay.pauseAnimation();
		Assert.Equal(0, Time.timeScale);
		Gameplay.restoreAnimation();
		Assert.Equal(1, Time.timeScale);
		var tractor = GameObject.Find("Tractor1");
		// Restart and next-level calls only request a scene; the following frame loads it, with a
		// new tractor object.
		Gameplay.restartLevel();
		Run("frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(tractor, GameObject.Find("Tractor1"));
		Gameplay.loadNextLevel();
		Run("frames 1");
		Assert.Equal(3, Application.loadedLevel);
		Gameplay_180sec.loadNextLevel();
		Run("frames 1");
		Assert.Equal(4, Application.loadedLevel);
	}
}
