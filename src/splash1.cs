/*
 * Runs a splash menu screen. On start it seeds saved defaults once, shows the sound toggle image
 * that matches the saved sound setting, and starts or silences the splash music through a ForSound
 * component on the object named foresound. Each button handler first plays a click through that
 * same component, then loads a scene, opens a web page, quits, or flips the sound setting.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;


public class splash1 : MonoBehaviour {

	// Use this for initialization

	public RawImage sound_on_img;
	public RawImage sound_off_img;






	void Start () {

		sound_off_img.enabled =false;


		
		// GetInt returns 0 for a missing key, so defaults are written only on first launch;
		// storing 100 afterwards stops later launches from resetting coins and settings.
		if (PlayerPrefs.GetInt ("check_first_timeonly") == 0) {
			
			PlayerPrefs.SetInt ("total_coin", 5000);
			PlayerPrefs.SetFloat ("set_frequence", 12);
			PlayerPrefs.SetInt ("check_sound", 1);
			PlayerPrefs.SetInt ("check_music", 1);
			PlayerPrefs.SetInt ("check_first_timeonly", 100);


		}





		// Only the saved value 1 shows the sound-on image; any other value shows the sound-off
		// image.
		if (PlayerPrefs.GetInt ("check_sound") == 1) {
			
			sound_off_img.enabled =false;
			sound_on_img.enabled=true;
			
		} 
		else {
			
			sound_on_img.enabled =false;
			sound_off_img.enabled=true;
		}
		
		
		// code for music 
		
		if (PlayerPrefs.GetInt ("check_music") == 1) {
			// Find returns null if no object named foresound exists, so the component lookup would
			// throw.
			GameObject soundobj = GameObject.Find ("foresound");
			ForSound soundscript = soundobj.GetComponent<ForSound> ();
			soundscript.splash_Sound();	
			soundscript.playarea_Sound_off();

		} 
		else {
			
			GameObject soundobj = GameObject.Find ("foresound");
			ForSound soundscript = soundobj.GetComponent<ForSound> ();
			soundscript.splash_Sound_off();
			soundscript.playarea_Sound_off();
		}
		
		// code for music
		
	}

	// Update is called once per frame
	void Update () {
	
	}





	public void Play(){

		button_sound ();

		// Loads by scene name, so choosegun1 must be included in the build.
		Application.LoadLevel ("choosegun1");

	}

	public void More_Games(){
		button_sound();

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		
	}




	public void Rate_us(){
		button_sound ();

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zombishooter.zombibattlefieldshooterwar");
		
	}

	


	public void exit(){

		button_sound ();
		Application.Quit ();
	}



	/// <summary>
	/// Soundcheck this code is for the soud on and off button acroding to the soud settings..
	/// </summary>
	public void sound_check(){
		
		button_sound ();
	

		if (sound_on_img.enabled ==true ) {
			
			
			sound_on_img.enabled =false;
			sound_off_img.enabled=true;


			// Start reads this value on the next load to pick which image to show.
			PlayerPrefs.SetInt ("check_sound", 0);
			

		} 
		else if (sound_off_img.enabled = true) {
			
			sound_off_img.enabled =false;
			sound_on_img.enabled=true;
			
			PlayerPrefs.SetInt ("check_sound", 1);

		}

	}



	/// <summary>
	/// Every button handler calls this first, so the click sound plays before its action runs.
	/// </summary>
	public void button_sound(){
		
		GameObject soundobj = GameObject.Find ("foresound");
		ForSound soundscript = soundobj.GetComponent<ForSound> ();
		soundscript.button_click();
		
		
	}


	IEnumerator bannerAdd(){

		yield  return new WaitForSeconds (0.01f);


	}









	public void polly(){

		Application.OpenURL ("http://games.example/privacy_policy.php");


	}





}
