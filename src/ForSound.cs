using UnityEngine;
using System.Collections;

/// <summary>
/// The "foresound" object's sound player. Music plays only while check_music is 1 and effects only
/// while check_sound is 1. Like GoogleMobileAdsDemoScript, the first copy lives through scene loads.
/// </summary>
public class ForSound : MonoBehaviour {

	public AudioSource menu_music;
	public AudioSource play_music;
	public AudioSource click;
	public AudioSource machine_gun;
	public AudioSource rocket;
	public AudioSource boy_death;
	public AudioSource fat_death;
	public AudioSource girl_death;
	private static ForSound instance = null;

	void Awake () {
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}

	public void splash_Sound () {
		music (menu_music);
	}

	public void splash_Sound_off () {
		menu_music.Stop ();
	}

	public void playarea_S () {
		music (play_music);
	}

	public void playarea_Sound_off () {
		play_music.Stop ();
	}

	public void button_click () {
		effect (click);
	}

	public void macinGun_bt () {
		effect (machine_gun);
	}

	public void rocket_fire_bt () {
		effect (rocket);
	}

	public void boy_death_sound () {
		effect (boy_death);
	}

	public void fay_death_sound () {
		effect (fat_death);
	}

	public void girl_death_sound () {
		effect (girl_death);
	}

	void music (AudioSource source) {
		if (PlayerPrefs.GetInt ("check_music") == 1) {
			source.Play ();
		}
	}

	void effect (AudioSource source) {
		if (PlayerPrefs.GetInt ("check_sound") == 1) {
			source.Play ();
		}
	}
}
