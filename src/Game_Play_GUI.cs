/*
 * Draws a pause button during play and a pause menu while paused. The condition flag records
 * whether the game is paused, and both the Escape key and the on-screen buttons flip it together
 * with Time.timeScale. Buttons are laid out on a 1280x800 canvas that AutoResize stretches to the
 * real screen.
 */
using UnityEngine;

public class Game_Play_GUI : MonoBehaviour {
	public GUIStyle pause_btn;
	public GUIStyle resume_btn;
	public GUIStyle main_menu_btn;
	
	public bool condition;
	public int  Swidth = 1280;
	public int  Sheight = 800;
	public int a ;
	public int b ;
	public int n ;
	public int k ;
	
	void Start () {
	
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)){
		    if (condition == false)
			{
				condition = true ;
			
				// A time scale of 0 freezes time-scaled motion and physics, but Update and OnGUI
				// keep running, so Escape and the menu still respond.
				Time.timeScale = 0;
			}
		    else
			{
               condition = false;
				Time.timeScale = 1;
			}
		}
	}
	
	void OnGUI () {
		AutoResize(Swidth,Sheight);
		
		if (condition == false)
		{
		    if(GUI.Button(new Rect(10, 10, 67, 67),"",pause_btn))
			{
				condition = true ;

				Time.timeScale = 0;
			}
		}
		if (condition == true)
		{
		    if (GUI.Button(new Rect(450, 250, 388, 111),"",resume_btn))
			{
			    Time.timeScale = 1;
		        condition = false;
			}
		    if(GUI.Button(new Rect (480, 370, 382, 111),"",main_menu_btn))
			{
				// Time.timeScale carries over across scene loads, so it is set back to 1 first;
				// otherwise the menu scene would open frozen.
				Time.timeScale = 1;
				Application.LoadLevel("main_menu 2");
			} 
		}
	}
	/// <summary>
	/// Scales all later GUI drawing from the design size to the screen. For example, a 1920x1200
	/// screen with 1280x800 gives a ratio of 1.5 on each axis, so a 67-pixel button is drawn 100.5
	/// pixels wide.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight){
			
			
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);			
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}
}
