/*
 * Maps a rectangle laid out on an 800 by 480 grid onto the current screen, so a width of 400
 * becomes half the screen.
 */
using UnityEngine;



 public class GUIMatrix : MonoBehaviour
{

	 public static Rect ResizeGUI (Rect _rect)
	{

		
		float newWidth =(_rect.width/ 800) * Screen.width;		
		float newHeight =(_rect.height/ 480) * Screen.height;	
		
		float newX=(_rect.x / 800)*Screen.width;
		float newY=(_rect.y/480)*Screen.height;
		
		return new Rect(newX,newY,newWidth,newHeight);
		
	}	
	


	

}
