/*
 * Drives the in-level HUD and menus. It mirrors the stored life and air-strike counts into text
 * each frame, spends those counts from PlayerPrefs when the player uses them, and drains a health
 * Slider it finds by name. Pause and play switch Time.timeScale between 0 and 1 and show or hide
 * the pause canvas, while the navigation buttons load other scenes. Every button plays a click
 * through the ForSound component on the "foresound" object, so that object must exist in the
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Play_Area : MonoBehaviour 
{
	public Canvas pause_canvas;
	public RawImage Damage;
	public RawImage music_on;
	public RawImage music_off;
	public Text playarea_life_tx;
	public Text playarea_air_tx;
	/// <summary>
	/// Counts Player_blood calls; the damage overlay flashes on every third call.
	/// </summary>
	int waitdelay=3;
	void Start()
	{
		StartCoroutine("bannerAdd");

		GameObject go=GameObject.Find ("foresound");
		ForSound Script =go.GetComponent<ForSound>();
		Script.playarea_S();
		Script.splash_Sound_off();
		
		// A stored value of 1 means music on; any other value, including the unset default 0,
		// shows the off icon.
		if(PlayerPrefs.GetInt("check_music")==1)
		{
			music_on.enabled=true;
			music_off.enabled=false;
		}else
		{
			music_off.enabled=true;
			music_on.enabled=false;
		}

		pause_canvas.enabled = false;
	}

	void Update()
	{
		// Refreshed every frame so counts spent by give_health or the air-strike methods show at
		// once.
		playarea_life_tx.text=""+PlayerPrefs.GetInt("total_Medical_life");
		playarea_air_tx.text=""+PlayerPrefs.GetInt("total_Air_Strike");
	}
	public void Player_blood()
	{
		GameObject slider = GameObject.Find ("Slider");
		// Each hit takes 0.0005 off the bar, so a full bar of 1 takes 2000 hits to reach 0.
		slider.GetComponent<Slider> ().value-=0.0005f;

		GameObject Dam = GameObject.Find ("Damage");
		waitdelay--;
		// With waitdelay starting at 3, the first two calls only count down and the third shows
		// the overlay, then the counter resets to 3.
		if (waitdelay <= 0 && Dam) 
		{
			Dam.GetComponent<RawImage> ().enabled=true;
			// Alpha is random between about a third and three quarters, so repeated flashes vary
			// in strength.
			Dam.GetComponent<RawImage> ().color = new Color (1f, 1f, 1f, Random.Range (0.33333333f, 0.74509803f));
			StartCoroutine ("delay1");
			waitdelay = 3;
		}
	}
	public void Pause()
	{
		button_sound();
		
		// A zero time scale also stalls WaitForSeconds coroutines, such as delay1, until play sets
		// it back to 1.
		Time.timeScale = 0;
		pause_canvas.enabled = true;
		
	}
	public void home()
	{
		button_sound();
		Application.LoadLevel("splash1");
	}
	public void play()
	{
		button_sound();
		Time.timeScale=1;
		pause_canvas.enabled = false;
	}
	public void select_level()
	{
		button_sound();
		Application.LoadLevel("choole_level");
	}
	public void restart()
	{
		button_sound();
		// Only map values 1 and 2 load a scene; any other value leaves the player here.
		if (PlayerPrefs.GetInt ("map") == 1) {
			Application.LoadLevel ("playarea1");
		} else if (PlayerPrefs.GetInt ("map") == 2) {
			Application.LoadLevel ("playarea_2");
		}
	}

	IEnumerator delay1()
	{
		// The overlay stays up for half a second of scaled time before it is hidden.
		yield return new WaitForSeconds(0.5f);
		GameObject dm = GameObject.Find ("Damage");
		if (dm) 
		{
			dm.GetComponent<RawImage> ().enabled = false;
		}
	}
	public void air_strike_explosion()
	{
		int air_strikes=PlayerPrefs.GetInt("total_Air_Strike");
		// With no strikes left nothing happens; otherwise one strike is spent and three explosion
		// prefabs appear at fixed points in the first map.
		if(air_strikes>0)
		{
			air_strikes--;
			PlayerPrefs.SetInt("total_Air_Strike",air_strikes);
			Vector3 pos7=new Vector3(-3.2f,-32.0f,-96f);
			Vector3 pos8=new Vector3(-20.0f,-32.0f,-105f);
			Vector3 pos9=new Vector3(14.0f,-32.0f,-104f);
			Instantiate(Resources.Load("barrelexplo"),pos7,Quaternion.identity);
			Instantiate(Resources.Load("barrelexplo"),pos8,Quaternion.identity);
			Instantiate(Resources.Load("barrelexplo"),pos9,Quaternion.identity);
		}
	}
	public void map2_air_strike()
	{
		// Same as air_strike_explosion, but the explosion points are placed for the second map.
		int air_strikes=PlayerPrefs.GetInt("total_Air_Strike");
		if(air_strikes>0)
		{
			air_strikes--;
			PlayerPrefs.SetInt("total_Air_Strike",air_strikes);
			Vector3 pos7=new Vector3(12.6f,-5f,4f);
			Vector3 pos8=new Vector3(8f,-5f,3f);
			Vector3 pos9=new Vector3(8f,-5f,-0.4f);
			Instantiate(Resources.Load("barrelexplo"),pos7,Quaternion.identity);
			Instantiate(Resources.Load("barrelexplo"),pos8,Quaternion.identity);
			Instantiate(Resources.Load("barrelexplo"),pos9,Quaternion.identity);
		}

	}

	public void give_health()
	{
		button_sound();
		int lives=PlayerPrefs.GetInt("total_Medical_life");
		if(lives>0)
		{
			lives--;
			PlayerPrefs.SetInt("total_Medical_life",lives);
			GameObject slider = GameObject.Find ("Slider");
			// A medical life refills the bar completely rather than adding a fixed amount.
			slider.GetComponent<Slider> ().value=1;
		}
	}
	public void check_music()
	{
		button_sound();
		// The visible icon decides which way to toggle; the pref and both icons flip together, so
		// they stay in step with the state Start loaded.
		if(music_on.enabled)
		{
			PlayerPrefs.SetInt("check_music",0);
			GameObject go=GameObject.Find ("foresound");
			ForSound Script =go.GetComponent<ForSound>();
			Script.splash_Sound_off();
			Script.playarea_Sound_off();
			music_off.enabled=true;
			music_on.enabled=false;
			Debug.Log(PlayerPrefs.GetInt("check_music"));
		}else if(music_off.enabled)
		{
			PlayerPrefs.SetInt("check_music",1);
			GameObject go=GameObject.Find ("foresound");
			ForSound Script =go.GetComponent<ForSound>();
			Script.playarea_S();
			Script.splash_Sound_off();
			music_on.enabled=true;
			music_off.enabled=false;
			Debug.Log(PlayerPrefs.GetInt("check_music"));
		}
	}

	public void button_sound()
	{
		GameObject go=GameObject.Find ("foresound");
		ForSound Script =go.GetComponent<ForSound>();
		Script.button_click();
	}

	IEnumerator bannerAdd()
	{
		yield return new WaitForSeconds(0.5f);
	}

	public void Rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenbeto.zombibattlefieldshooterwar");
	}
	public void more_game()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
	}
}
