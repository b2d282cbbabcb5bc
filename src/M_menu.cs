/*
 * Draws a single button in the sound_off style on every GUI pass, without screen scaling and
 * ignoring its click.
 */
using UnityEngine;

public class M_menu : MonoBehaviour {
	public GUIStyle Sound_on;
	public GUIStyle sound_off;
	
	void Start () {

	}

	void Update () {
		
	}

	void OnGUI()
	{
		GUI.Button(new Rect(538,380,256,210),"",sound_off);
	}
}
