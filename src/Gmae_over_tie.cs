/*
 * Shows the tie screen. On start it sends ShowInter to Ads_ and plays its audio if Music is 0.
 * Each GUI pass draws the scaled background and two buttons that load either the match scene or
 * the menu scene.
 */
using UnityEngine;

public class Gmae_over_tie : MonoBehaviour {
	public int Swidth = 1280;
	public int Sheight = 800;
	public Texture bg_tie ;
	public GUIStyle restart_btn;
	public GUIStyle main_menu_btn;
	public GameObject Ads_;
	
	void Start () {
		Ads_.SendMessage("ShowInter");
		if(PlayerPrefs.GetInt ("Music", 0)==0)
		audio.Play();
	}

	void Update () {

	}
	
	void OnGUI () {
		AutoResize (Swidth, Sheight);
		
		GUI.DrawTexture(new Rect (0,0,Swidth,Sheight),bg_tie);
		
		// This scene name must match a scene included in the build, or LoadLevel fails.
		if (GUI.Button(new Rect (400, 470, 387, 112),"",restart_btn))
		{
			Application.LoadLevel("Basket_Match") ;
		}
		if (GUI.Button(new Rect (450, 585, 382, 111),"",main_menu_btn))
		{
		    Application.LoadLevel("main_menu 2");
		}
	}
	public static void AutoResize(int screenWidth, int screenHeight){
			
			
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);			
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}
}
