/*
 * Runs the loadout and shop screen, with all state kept in PlayerPrefs. Tab handlers show one of
 * four panels or one of two weapon images. Update copies the coin and item counters into the text
 * fields every frame, and the purchase methods spend total_coin to raise those counters.
 * plus_machin_fire buys fire-rate levels stored in check_gun_fire; Start and the purchase both
 * turn that level into the scale1 bar fill and the Plusimage pivot. Every handler first plays the
 * click through the foresound object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class choosegun1 : MonoBehaviour {
	public GameObject equipment, medicalkit, airstrike, rocket_pur;
	public RawImage gun, launcher;
	public Text Total_score;
	public Text Total_rocket;
	public Text Total_Airstrike;
	public Text Total_medical;
	public RawImage Plusimage;

	public Button EquipBT, RockBT, WeapBT;

	// Use this for initialization
	void Start () 
	{
		// check_gun_fire runs from 0 to 3. Levels 1, 2 and 3 add 0.33, 0.66 and 1 to the fill that
		// scale1 has in the scene, and shift Plusimage's pivot so the marker sits further along.
		// Level 0 or a missing key leaves both unchanged.
		if (PlayerPrefs.GetInt ("check_gun_fire") == 1) {
			GameObject fill1 = GameObject.Find ("scale1");
			fill1.GetComponent<Image> ().fillAmount = fill1.GetComponent<Image> ().fillAmount +0.33f;
			Plusimage.rectTransform.pivot =new Vector2 (1.6f, 0.5f);
		} else if (PlayerPrefs.GetInt ("check_gun_fire") == 2) {
			GameObject fill1 = GameObject.Find ("scale1");
			fill1.GetComponent<Image> ().fillAmount = fill1.GetComponent<Image> ().fillAmount +0.66f;
			Plusimage.rectTransform.pivot =new Vector2 (1.15f, 0.5f);
		}else if (PlayerPrefs.GetInt ("check_gun_fire") == 3) {
			GameObject fill1 = GameObject.Find ("scale1");
			fill1.GetComponent<Image> ().fillAmount = fill1.GetComponent<Image> ().fillAmount +1f;
			Plusimage.rectTransform.pivot =new Vector2(0.45f, 0.5f);
		}

		// Opens on the equipment panel with its tab button disabled, as EquipmentClick leaves it.
		launcher.enabled = false;
		equipment.SetActive (true);
		medicalkit.SetActive (false);
		airstrike.SetActive(false);
		rocket_pur.SetActive(false);
		gun.enabled = false;
		EquipBT.interactable = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Refreshing each frame lets the purchase methods change only PlayerPrefs; a missing key
		// shows 0.
		Total_score.text = "" + PlayerPrefs.GetInt ("total_coin");
		Total_rocket.text =  "" + PlayerPrefs.GetInt ("total_Rocket");
		Total_Airstrike.text = "" + PlayerPrefs.GetInt ("total_Air_Strike");
		Total_medical.text = "" + PlayerPrefs.GetInt ("total_Medical_life");
	}
	/// <summary>
	/// Tab handlers show one panel and hide the rest. Only the equipment, rocket and weapon tabs
	/// swap which of EquipBT, RockBT and WeapBT is disabled, so MedicalClick and AirstrikeClick
	/// keep the button states of the previous tab.
	/// </summary>
	public void EquipmentClick(){
		button_sound ();
		equipment.SetActive (true);
		medicalkit.SetActive (false);
		airstrike.SetActive(false);
		rocket_pur.SetActive(false);
		gun.enabled = false;
		launcher.enabled = false;
		EquipBT.interactable = false;
		RockBT.interactable = true;
		WeapBT.interactable = true;
	}
	public void MedicalClick(){
		button_sound ();
		equipment.SetActive (false);
		medicalkit.SetActive (true);
		airstrike.SetActive(false);
		rocket_pur.SetActive(false);
		gun.enabled = false;
		launcher.enabled = false;
	}
	public void Rocket_Click(){
		button_sound ();
		equipment.SetActive (false);
		medicalkit.SetActive (false);
		airstrike.SetActive(false);
		rocket_pur.SetActive(true);
		gun.enabled = false;
		launcher.enabled = false;
		EquipBT.interactable = true;
		RockBT.interactable = false;
		WeapBT.interactable = true;

	}
	public void AirstrikeClick(){
		button_sound ();
		equipment.SetActive (false);
		medicalkit.SetActive (false);
		airstrike.SetActive(true);
		rocket_pur.SetActive(false);
		gun.enabled = false;
		launcher.enabled = false;
	
	}
	public void WeaponClick(){
		button_sound ();
		equipment.SetActive (false);
		medicalkit.SetActive (false);
		airstrike.SetActive(false);
		rocket_pur.SetActive(false);
		gun.enabled = true;
		launcher.enabled = false;
		EquipBT.interactable = true;
		RockBT.interactable = true;
		WeapBT.interactable = false;
	}
	/// <summary>
	/// Only switches which weapon image is shown; panels and tab buttons stay as they are.
	/// </summary>
	public void MachineGunClick(){
		button_sound ();
		gun.enabled = true;
		launcher.enabled = false;
	}
	public void LauncherClick(){
		button_sound ();
		gun.enabled = false;
		launcher.enabled = true;
	}
	public void Back(){
		button_sound ();
		Application.LoadLevel ("splash1");
	}
	public void Next(){
		button_sound ();
		Application.LoadLevel ("choose_map");
	}

	/// <summary>
	/// Each purchase reads total_coin and, only if it covers the price, subtracts the price and
	/// adds the pack to its counter; otherwise just the click plays. With 450 coins, rocket_2 at
	/// 400 leaves 50 coins and two more rockets, while rocket_3 at 500 changes nothing.
	/// </summary>
	public void rocket_1(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=200) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 200;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_rocket = PlayerPrefs.GetInt ("total_Rocket") + 1;
			PlayerPrefs.SetInt ("total_Rocket", total_rocket);
		}			
	}
		public void rocket_2(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=400) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 400;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_rocket = PlayerPrefs.GetInt ("total_Rocket") + 2;
			PlayerPrefs.SetInt ("total_Rocket", total_rocket);
		}			
	}
		public void rocket_3(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=500) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 500;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_rocket = PlayerPrefs.GetInt ("total_Rocket") + 3;
			PlayerPrefs.SetInt ("total_Rocket", total_rocket);
		}			
	}
	/// <summary>
	/// Air strikes cost 1000, 1800 and 2500 coins for packs of 1, 2 and 3.
	/// </summary>
	public void Air_1(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=1000) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 1000;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_air = PlayerPrefs.GetInt ("total_Air_Strike") + 1;
			PlayerPrefs.SetInt ("total_Air_Strike", total_air);
		}			
	}
	public void Air_2(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=1800) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 1800;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_air = PlayerPrefs.GetInt ("total_Air_Strike") + 2;
			PlayerPrefs.SetInt ("total_Air_Strike", total_air);
		}			
	}	
	public void Air_3(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=2500) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 2500;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_air = PlayerPrefs.GetInt ("total_Air_Strike") + 3;
			PlayerPrefs.SetInt ("total_Air_Strike", total_air);
		}			
	}	
	/// <summary>
	/// Medical lives cost 300, 700 and 1000 coins for packs of 1, 2 and 3.
	/// </summary>
	public void life_1(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=300) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 300;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_life = PlayerPrefs.GetInt ("total_Medical_life") + 1;
			PlayerPrefs.SetInt ("total_Medical_life", total_life);
		}			
	}
	public void life_2(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=700) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 700;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_life = PlayerPrefs.GetInt ("total_Medical_life") + 2;
			PlayerPrefs.SetInt ("total_Medical_life", total_life);
		}			
	}
	public void life_3(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin>=1000) {
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 1000;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);
			int total_life = PlayerPrefs.GetInt ("total_Medical_life") + 3;
			PlayerPrefs.SetInt ("total_Medical_life", total_life);
		}			
	}
	/// <summary>
	/// Finds foresound by name on every call, so each handler needs that object, with a ForSound
	/// component, in the scene.
	/// </summary>
	public void button_sound(){
		GameObject soundObj = GameObject.Find ("foresound");
		ForSound script = soundObj.GetComponent<ForSound> ();
		script.button_click ();
	}
	IEnumerator bannerAdd(){
		yield return new WaitForSeconds (0.5f);
	}

	/// <summary>
	/// Buys one fire-rate level for 10000 coins while check_gun_fire is below 3, so there are three
	/// levels at most. From level 0 with 12000 coins, the level becomes 1, scale1 gains 0.33,
	/// set_frequence rises by 1 and 2000 coins remain.
	/// </summary>
	public void plus_machin_fire(){
		button_sound ();
		int TotalCoin = PlayerPrefs.GetInt ("total_coin");
		if (TotalCoin >= 10000 && PlayerPrefs.GetInt ("check_gun_fire") <3) {
			int check_fire = PlayerPrefs.GetInt ("check_gun_fire") + 1;
			PlayerPrefs.SetInt ("check_gun_fire", check_fire);
			GameObject fill1 = GameObject.Find ("scale1");
			fill1.GetComponent<Image> ().fillAmount = fill1.GetComponent<Image> ().fillAmount + 0.33f;
			float bull_frequency = PlayerPrefs.GetFloat ("set_frequence") + 1;
			PlayerPrefs.SetFloat ("set_frequence", bull_frequency);
			TotalCoin = PlayerPrefs.GetInt ("total_coin") - 10000;
			PlayerPrefs.SetInt ("total_coin", TotalCoin);

			// Reads the newly saved level so the marker uses the same pivot table as Start.
			if (PlayerPrefs.GetInt ("check_gun_fire") == 1) {
				Plusimage.rectTransform.pivot =new Vector2 (1.6f, 0.5f);
			} else if (PlayerPrefs.GetInt ("check_gun_fire") == 2) {
				Plusimage.rectTransform.pivot =new Vector2 (1.15f, 0.5f);
			}else if (PlayerPrefs.GetInt ("check_gun_fire") == 3) {
				Plusimage.rectTransform.pivot =new Vector2(0.45f, 0.5f);
			}
		}
	}
}
