using UnityEngine;

public  class GameOverScreen : MonoBehaviour {
	
  public 	Texture menu_ok_btn;
					
/* GUI correction values  correction values depend on GUI width!*/	
	 public  int hGuiCorrect;	
	 public  int vGuiCorrect;
	 public  int vGuiCorrect2;
	 public  int vGuiWidth;
	 public  int hGuiWidth;
	 public  int hOkButtonCorrect;
	 public  int vOkButtonCorrect;
	

	public  GUIStyle transparentStyle;
	public  GUIStyle hoverRetryStyle;
	public  static GUISkin guiSkin;
	
	// OnGUI is called for rendering and handling GUI events.
 public void OnGUI () {
 	
	// Raw pixels, not rescaled: a 113x44 button centred horizontally, 55 pixels below centre,
	// shifted by the corrections.
	if (GUI.Button(new Rect(Screen.width/2-57- hOkButtonCorrect,
							Screen.height/2+55- vOkButtonCorrect, 113 , 44),  menu_ok_btn,transparentStyle )  ) 
			 {		
	 				// One click both loads the level screen and opens the store page.
	 				Application.LoadLevel("CHOOSE_LEVEL");
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZALRARIO.TractorRacer");
					
			 }
	
}



 public void Update () {


}
 
}
