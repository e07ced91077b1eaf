/*
 * Draws a level-select menu with ten level buttons in two rows and a quit button. Positions are
 * set on an 800 by 480 layout that GUIMatrix.ResizeGUI scales to the real screen. Levels 2 to 10
 * can be clicked only when their PlayerPrefs unlock key equals 1; otherwise the locked texture is
 * drawn as a button that does nothing. OnGUI subtracts the offset fields that Start assigns from
 * fixed grid positions.
 */
using UnityEngine;


public  class ChooseLevelScreen : MonoBehaviour {
	
	public   Texture menu_quit_btn;
	
/* buttons values */	
	public  Texture level1_btn;
	public  Texture level1_locked_btn;
	
	public  Texture level2_btn;
	public  Texture level2_locked_btn;
	
	public  Texture level3_btn;
	public  Texture level3_locked_btn;
	
	public  Texture level4_btn;
	public  Texture level4_locked_btn;
	
	public  Texture level5_btn;
	public  Texture level5_locked_btn;
	
	public  Texture level6_btn;
	public  Texture level6_locked_btn;
	
	public  Texture level7_btn;
	public  Texture level7_locked_btn;
	
	public  Texture level8_btn;
	public  Texture level8_locked_btn;
	
	public  Texture level9_btn;
	public  Texture level9_locked_btn;
	
	public  Texture level10_btn;
	public  Texture level10_locked_btn;

	
/* GUI correction values  correction values depend on GUI width!*/	
	 public  int hGuiCorrect;	
	 public  int hGuiCorrect2;
	 public  int vGuiCorrect;
	 public  int vGuiCorrect2;

	 /// <summary>
	 /// Added to the base 50-unit button size on the 800 by 480 grid. Start leaves these at their
	 /// inspector values, so 0 gives 50 by 50 buttons.
	 /// </summary>
	 public  int vGuiWidth;
	 public  int hGuiWidth;

	 /// <summary>
	 /// Subtracted from the quit button's origin, like the row offsets, so negative values move it
	 /// right and down.
	 /// </summary>
	 public int hQuitButtonCorrect;
	 public int vQuitButtonCorrect;
	
	public  GUIStyle transparentStyle;
	public  GUIStyle hoverRetryStyle;
	public  static GUISkin guiSkin;
	
	// OnGUI is called for rendering and handling GUI events.
 public void OnGUI () {
	// Holds every button in one full-screen group, which the EndGroup call at the end of OnGUI
	// closes.
	GUI.BeginGroup(new Rect(0,0,Screen.width,Screen.height) );


	 // Level 1 has no unlock check, so it can always be clicked.
	 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(0-hGuiCorrect,0-vGuiCorrect,50+hGuiWidth,50+vGuiWidth)), level1_btn,transparentStyle )  ) 
			 {		
				 // LoadLevelAsync returns before the scene has loaded, so Gameplay.hideMenuScreen
				 // runs while the menu scene is still active.
				 Application.LoadLevelAsync(1);
				 Gameplay.hideMenuScreen();
			 }

	// PlayerPrefs.GetInt returns 0 for a missing key, so a level stays locked until its key is
	// stored as 1. The else branch draws the same rectangle but ignores the click result.
	if( PlayerPrefs.GetInt("Level2 unlocked") == 1) {		
			 // The scene index matches the level number. Each button sits 60 units right of the
			 // previous one, so level 2 starts at x 269.
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(60-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level2_btn,transparentStyle )  ) 
				 {				
					 Application.LoadLevelAsync(2);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(60-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level2_locked_btn,transparentStyle );
	
	
	if( PlayerPrefs.GetInt("Level3 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(120-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level3_btn,transparentStyle )  ) 
				 {		
					 Application.LoadLevelAsync(3);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(120-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level3_locked_btn,transparentStyle );	
	
	
	if( PlayerPrefs.GetInt("Level4 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(180-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level4_btn,transparentStyle )  ) 
				 {					
					 Application.LoadLevelAsync(4);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(180-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level4_locked_btn,transparentStyle );	
	
	
	if( PlayerPrefs.GetInt("Level5 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(240 - hGuiCorrect,0-vGuiCorrect ,50 + hGuiWidth,50 + vGuiWidth)), level5_btn,transparentStyle )  ) 
				 {				
					 Application.LoadLevelAsync(5);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(240 -hGuiCorrect,0-vGuiCorrect ,50 + hGuiWidth,50 + vGuiWidth)), level5_locked_btn,transparentStyle );	
	

	if( PlayerPrefs.GetInt("Level6 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(300-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level6_btn,transparentStyle )  ) 
				 {			
					 Application.LoadLevelAsync(6);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(300-hGuiCorrect,0-vGuiCorrect,50 + hGuiWidth,50 + vGuiWidth)), level6_locked_btn,transparentStyle );	

	
	if( PlayerPrefs.GetInt("Level7 unlocked") == 1) {
			 // The second row uses hGuiCorrect2 and vGuiCorrect2, so levels 7 to 10 start at x
			 // 265, 325, 385 and 445, all at y 221.
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(0-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level7_btn,transparentStyle )  ) 
				 {				
					 Application.LoadLevelAsync(7);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(0-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level7_locked_btn,transparentStyle );	
	
	
	if( PlayerPrefs.GetInt("Level8 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(60-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level8_btn,transparentStyle )  ) 
				 {			
					 Application.LoadLevelAsync(8);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(60-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level8_locked_btn,transparentStyle );	
	
	
	if( PlayerPrefs.GetInt("Level9 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(120-hGuiCorrect2,0- vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level9_btn,transparentStyle )  ) 
				 {		
					 Application.LoadLevelAsync(9);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(120-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level9_locked_btn,transparentStyle );	

	
	if( PlayerPrefs.GetInt("Level10 unlocked") == 1) {
			 if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(180-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level10_btn,transparentStyle )  ) 
				 {		
					 Application.LoadLevelAsync(10);
					 Gameplay.hideMenuScreen();
				 }			
	}	else	GUI.Button(GUIMatrix.ResizeGUI(new Rect(180-hGuiCorrect2,0-vGuiCorrect2,50 + hGuiWidth,50 + vGuiWidth)), level10_locked_btn,transparentStyle );	

	
//---------------------Quit button

	if (GUI.Button(GUIMatrix.ResizeGUI(new Rect(0-hQuitButtonCorrect,0-vQuitButtonCorrect,80+hGuiWidth,80+vGuiWidth)), menu_quit_btn,transparentStyle )  ) 
		{
			
			// Quit does not exit here: it calls Gameplay.restoreAnimation and sets the static
			// ObjectMove.applicationExit flag. With Start's values the button sits at (340, 292).
			Gameplay.restoreAnimation();
			ObjectMove.applicationExit = true ; // quit from game
		}	

	GUI.EndGroup();

}


	/// <summary>
	/// Overwrites any inspector values for the position offsets but leaves the width fields
	/// unchanged.
	/// </summary>
	public void Start () {

		// The values are negative because OnGUI subtracts them: 0 - (-209) puts level 1 at x 209,
		// and 0 - (-150) puts it at y 150.
		hGuiCorrect = -209;	
		hGuiCorrect2 = -265;	
		vGuiCorrect = -150;	
		vGuiCorrect2 = -221;	
		
		hQuitButtonCorrect = - 340;	
		vQuitButtonCorrect = -292;

}
 
}
