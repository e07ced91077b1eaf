/*
 * Covers an 800 by 480 pixel area with one button that opens a store page when clicked.
 */
using UnityEngine;


public  class GetFullVersionLink : MonoBehaviour {
	
 public 	Texture get_btn;
	
	public GUIStyle getStyle;
	
	
 public void OnGUI () {
	
		//if  mouse clicked - open store page
		if (GUI.Button( new Rect(0,0,800,480),get_btn,getStyle)   )  
			Application.OpenURL("market://details?id=com.ZALRARIO.TractorRacer");	
	
	
}
 
}
