/*
 * Runs the team selection screen. The n and k indexes pick the home and away team, and each up or
 * down button moves its index, wrapping from one end of the logo array to the other. The logos and
 * names are drawn from those indexes. OK writes the chosen kit textures into the shared player
 * materials and loads the match, while quit loads the menu scene. Music loops while the Music
 * preference is 0.
 */
using UnityEngine;

public class c : MonoBehaviour {
	public int Swidth = 1280;
	public int Sheight = 800;
	public GUIStyle home_up_btn;
	public GUIStyle home_down_btn;
	public GUIStyle away_up_btn;
	public GUIStyle away_down_btn;
	public GUIStyle ok_btn;
	public GUIStyle quit_btn;
	/// <summary>
	/// The n index selects entries in logo_1 and name_of_team, and k selects entries in logo_2 and
	/// name_of_team. The kit and material arrays are indexed the same way, so all of them need at
	/// least as many entries as the logo arrays.
	/// </summary>
	public int  n  = 0;
	public int  k = 0;
	public string[] name_of_team;
	public GUIStyle name_of_team_c;
	public Texture bg_2;
	public Texture[] logo_1;
	public Texture[] logo_2;
	public Texture player_black_texture;
	public Texture player_blue_texture;
	public Texture player_green_texture;
	public Texture player_red_texture;
	public Texture player_yellow_texture;
	public Texture player_white_texture;
	public Texture[] player_kit_texture;
	public Material[] home_player_mat;
	public Material[] away_player_mat;
	public Texture quit_texture;
	public GUIStyle quit_yes_btn;
	public GUIStyle quit_no_btn;
	public AudioClip game_sound;
	
	void Start () {
		if(PlayerPrefs.GetInt ("Music", 0)==0){
		audio.clip = game_sound;  
		audio.loop = true; 
		audio.Play();
		}
	}

	void Update () {

	}
	
	void OnGUI () {
		AutoResize (Swidth, Sheight);
		
		GUI.DrawTexture(new Rect (0,0,Swidth,Sheight),bg_2);
		GUI.DrawTexture(new Rect (430,360,190,190),logo_1[n]);
		GUI.DrawTexture(new Rect (650,360,190,190),logo_2[k]);

		if (GUI.Button(new Rect (970, 730, 319, 78),"",ok_btn))
		{ 
			// Assigning mainTexture changes the material asset itself, so every renderer using
			// that material shows the kit, including renderers in the match scene loaded next.
			away_player_mat[k].mainTexture = player_kit_texture[k];
			home_player_mat[n].mainTexture = player_kit_texture[n];
		    Application.LoadLevel("Basket_Match");
		}
		if (GUI.Button(new Rect (0, 730, 319, 78),"",quit_btn))
		Application.LoadLevel("main menu");
		
		if (GUI.Button(new Rect (200, 300, 101, 67),"",home_up_btn))
		{
			// Up wraps around: with 4 logos, n moves 0, 1, 2, 3 and then back to 0.
			if (n < (logo_1.Length)-1)
			{
			    n = n+1 ;
			    Debug.Log("n loop");
			}
			else
			n= 0;
		}
		GUI.Label(new Rect (150, 400, 100, 100),name_of_team[n],name_of_team_c);
		if (GUI.Button(new Rect (200, 530, 101, 67),"",home_down_btn))
		{
			// Down wraps the other way: at 0 it jumps to the last logo, for example 3 when there
			// are 4.
			if (n > 0)
			{
		            n = n -1 ;
			   home_player_mat[n].mainTexture = player_kit_texture[n];
			}
			else
			n = logo_1.Length-1;
		}
		
		if (GUI.Button(new Rect (950, 300, 101, 67),"",away_up_btn))
		{
			if (k < logo_2.Length-1)
			{
			    k = k+1;
			    // The away material is also updated as k steps up. The OK button sets it again
			    // before the match loads.
			    away_player_mat[k].mainTexture = player_kit_texture[k];
			}
			else
			k=0;
		}
		if (GUI.Button(new Rect (950, 530, 101, 67),"",away_down_btn))
		{
			if (k > 0)
		        k = k -1;
			else
			k = logo_2.Length-1;
		}
		// The away name is read from name_of_team using the away index k.
		GUI.Label(new Rect (1000, 400, 100, 100),name_of_team[k],name_of_team_c);
	}
	public static void AutoResize(int screenWidth, int screenHeight){
			
			
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);			
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}
}
