/*
 * Runs a menu with a main screen, a help screen and three selection panels, all tracked by static
 * bool flags. Start resets the flags and some saved choices. Update turns on the GameObject of
 * whichever selection flag is set and maps Escape to a step back through the panels. OnGUI draws
 * either the help image or the main screen, whose alternating title, play, sound, help and store
 * buttons set those same flags. Because the flags are static, they are shared by every instance
 * and survive scene loads until Start resets them.
 */
using UnityEngine;

public class Main_menu : MonoBehaviour {
		
	public static bool isplay;
	public static bool ishelp;
	
	public static bool car_selection;
	public static bool helmet_body;
	public static bool select_color;
	
	public GameObject select_car_obj;
	public GameObject helmet_body_obj;
	public GameObject select_color_obj;
	public GameObject gari;
	public GameObject truk;
	
	/// <summary>
	/// Design resolution that OnGUI scales from; every Rect below is in these units.
	/// </summary>
	float native_width = 1280;
	float native_height = 800;
	
	public Texture help_bg;	
	public Texture title1;
	public Texture title2;
	
	public GUIStyle play;
	public GUIStyle sound_on;
	public GUIStyle sound_off;
	public GUIStyle help;
	public GUIStyle rate_btn;
	public GUIStyle mgames_btn;
	public GUIStyle ls;
	public AudioClip mclick;
	
	/// <summary>
	/// Static so that the game_link field initializer can use it, since instance field initializers
	/// cannot read other instance fields.
	/// </summary>
	static string  package_id = "com.cymedex.epic.crash.racer";
	string selbevo = "market://search?q=pub:CymeDex";
	string game_link = "market://details?id="+package_id;
	
	bool t1t2;
	
	/// <summary>
	/// Each time the menu loads, it clears the body, car and helmet choices back to 0 and shows the
	/// main screen.
	/// </summary>
	void Start () {
		Time.timeScale=1;
		PlayerPrefs.SetInt("body",0);
		PlayerPrefs.SetInt("car",0);
		PlayerPrefs.SetInt("helmet",0);
		
		isplay=true;
		ishelp=false;
		
		car_selection= false;
		helmet_body= false;
		select_color= false;	
		
		Time.timeScale=1;	
		// Calls swap_title after one second and then every second, so OnGUI alternates between
		// title1 and title2.
		InvokeRepeating("swap_title", 1, 1);
	}


	void swap_title()
	{
		if(t1t2)
			t1t2=false;
		else
			t1t2=true;
	}
	
	public void play_mclick()
	{
		audio.PlayOneShot(mclick);
	}
	
	void Update () {
		
		// The checks run in priority order: car selection, then helmet and body, then color. If
		// none is set, all three panels are hidden, which covers the main and help screens.
		if(car_selection)
		{
			select_car_obj.SetActive(true);
			helmet_body_obj.SetActive(false);
			select_color_obj.SetActive(false);
		}
		
		else if(helmet_body)
		{
			select_car_obj.SetActive(false);
			helmet_body_obj.SetActive(true);
			select_color_obj.SetActive(false);
		}
		
		else if(select_color)
		{
			// A tg value of 0, which is also the default, shows the truk object; any other value
			// shows gari.
			if(PlayerPrefs.GetInt("tg",0)==0)
			{
				truk.SetActive(true);
				gari.SetActive(false);
			}
			else
			{
				truk.SetActive(false);
				gari.SetActive(true);
			}
			select_car_obj.SetActive(false);
			helmet_body_obj.SetActive(false);
			select_color_obj.SetActive(true);
		}
		else
		{
			select_car_obj.SetActive(false);
			helmet_body_obj.SetActive(false);
			select_color_obj.SetActive(false);
		}
			
		
		
		
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// This uses the lowercase sound key, which is separate from the Sound key that MainUI
			// writes.
			if(PlayerPrefs.GetInt("sound")==0)
				audio.PlayOneShot(mclick);

			 // Help must be checked before isplay. Opening help sets ishelp but leaves isplay
			 // true, so testing isplay first would quit the app instead of closing help.
			 if(ishelp)
			 {
				isplay=true;
				ishelp=false;
				car_selection= false;
				helmet_body= false;
				select_color= false;	
			}
			else if (isplay)
			 {
				Application.Quit();
			}
			else if(car_selection)
			{
				isplay=true;
				ishelp=false;
				car_selection= false;
				helmet_body= false;
				select_color= false;			
			}
			else if(helmet_body)
			{
				isplay=false;
				ishelp=false;
				car_selection= true;
				helmet_body= false;
				select_color= false;			
			}
			else if(select_color)
			{
				isplay=false;
				ishelp=false;
				car_selection= false;
				helmet_body= true;
				select_color= false;					
			}			
		}
	}
	
	void OnGUI () {
		
		// For example, a 1920x1080 screen gives wr = 1.5 and hr = 1.35, so the full 1280x800
		// layout fills the screen with a non-uniform stretch.
		float wr=(Screen.width / native_width);
		float hr=(Screen.height / native_height);
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wr, hr, 1));
		
		if(ishelp)
		{
			GUI.DrawTexture (new Rect (0, 0, native_width, native_height),help_bg);
			// This invisible full-screen button means any click on the help image closes it.
			// Because isplay is still true, the main screen returns.
			if(GUI.Button(new Rect (0,0,native_width,native_height),"",ls))
			{
				if(PlayerPrefs.GetInt("sound")==0)
					audio.PlayOneShot(mclick);
				
				ishelp=false;
			}
		}
		else if(isplay)
		{
		if(t1t2)	
			GUI.DrawTexture (new Rect ((native_width/2)-(title1.width/2),60, title1.width, title1.height),title1);
		else
		GUI.DrawTexture (new Rect ((native_width/2)-(title2.width/2),60, title2.width, title2.height),title2);	


			if (GUI.Button (new Rect (538, 380, 256, 210),"",play)){
				
				if(PlayerPrefs.GetInt("sound")==0)
					audio.PlayOneShot(mclick);
				
				// Leaves the main screen for the car selection panel. Update then activates
				// select_car_obj on the next frame.
				isplay=false;
				ishelp=false;
				car_selection= true;
				helmet_body= false;
				select_color= false;		
			}
			
		if(PlayerPrefs.GetInt("sound")==0)
			{
			if(GUI.Button(new Rect (1160,20, 100, 100),"",sound_on))
				PlayerPrefs.SetInt("sound",1);
			}	
		else
		{
			if(GUI.Button(new Rect (1160,20, 100, 100),"",sound_off))
				PlayerPrefs.SetInt("sound",0);
		}
			
			if(GUI.Button (new Rect (1160, 140, 100, 100),"",help)){
				
				if(PlayerPrefs.GetInt("sound")==0)
					audio.PlayOneShot(mclick);
				
				ishelp=true;
			}
		
			if(GUI.Button(new Rect (10,400, 250, 90),"",rate_btn))
				Application.OpenURL(game_link);
			
			if(GUI.Button(new Rect (10, 510, 250, 90),"",mgames_btn))
				Application.OpenURL(selbevo);
			
			 // Shows the stored hscore, which is 0 if no score has been saved yet.
			 GUI.Label (new Rect (0, 605, native_width, 100),"BEST SCORE : "+PlayerPrefs.GetInt("hscore",0),ls);
			}
	}
}
