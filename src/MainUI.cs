/*
 * Runs the title screen. On start it sends ShowBanner to the banner object and loops the
 * game_sound clip when music is on. Each GUI pass draws play, rate, more-games and sound and music
 * toggle buttons on a 1280x800 canvas. The toggles read and write the Sound and Music PlayerPrefs,
 * where 0 means on and is the default. Escape quits the application.
 */
using UnityEngine;

public class MainUI : MonoBehaviour {
	public int Swidth = 1280;
	public int Sheight = 800;
	public Texture bg;
	public GUIStyle play_btn;
	public GUIStyle mainmenu_btn;
	public GUIStyle sound_on;
	public GUIStyle sound_off;
	public GUIStyle music_on;
	public GUIStyle music_off;
	public GUIStyle rate_btn;
	public GUIStyle more_btn;
	public AudioClip game_sound;
	public GameObject banner;
	
	void Start () {

		// The receiver on the banner object must have a ShowBanner method for this message to
		// arrive.
		banner.SendMessage("ShowBanner");
		if(PlayerPrefs.GetInt ("Music", 0)==0){
		audio.clip = game_sound;  
		audio.loop = true; 
		audio.Play();
		}

	}

	void Update () {
		// GetKeyUp fires once when Escape is released, so a single press quits only once.
		if(Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
	
	void OnGUI () {
		AutoResize (Swidth, Sheight);
		
		if (GUI.Button(new Rect (450, 500, 387, 112),"",play_btn))
		{
		    Application.LoadLevel("main_menu 2");
		}
		// The x of -5 pushes the button slightly past the left edge of the design canvas.
		if (GUI.Button(new Rect (-5, 730, 319, 78),"",rate_btn))
		    Application.OpenURL("https://play.google.com/store/apps/details?id=belronia.real.basket.ball.full.game");
			
			if (GUI.Button(new Rect (970, 730, 319, 78),"",more_btn))
		    Application.OpenURL("https://play.google.com/store/apps/developer?id=Belronia");
			
			// The sound toggle only stores the preference. Other scripts read Sound to decide
			// whether to play effects.
			if (PlayerPrefs.GetInt("Sound",0)==0){
				if(GUI.Button (new Rect (580, 630, 65, 65),"",sound_on))
				     PlayerPrefs.SetInt("Sound",1);
				     }	
		    else
		    {
			   if(GUI.Button (new Rect (580, 630, 65, 65),"",sound_off))
			        PlayerPrefs.SetInt("Sound",0);
			}
			// Unlike sound, the music toggle takes effect at once: turning it off stops the
			// AudioSource, and turning it on reassigns the clip and restarts the loop.
			if (PlayerPrefs.GetInt("Music",0)==0){
			if(GUI.Button (new Rect (700, 630, 65, 65),"",music_on))
			{
			    PlayerPrefs.SetInt("Music",1);
				audio.Stop();
			}
			}
			else
			{
				if(GUI.Button(new Rect (700, 630, 65, 65),"",music_off))
				{
				    PlayerPrefs.SetInt("Music",0); 
				    audio.clip = game_sound;  
				    audio.loop = true; 
				    audio.Play();
				}	
			}
	}
	/// <summary>
	/// Same scaling as the other screens. An 800x500 screen gives a ratio of 0.625, so the 387-wide
	/// play button is drawn 241.9 wide.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight){
			
			
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);			
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}
}
