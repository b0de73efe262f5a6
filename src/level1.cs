using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Map selection. It stores the chosen map in PlayerPrefs, then goes to a shared scene.
/// </summary>
public class level1 : MonoBehaviour {
	
	public Text Total_score;	
	public RawImage lockss;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("bannerAdd");
	}
	
	// Update is called once per frame
	void Update ()
	{		
		Total_score.text = "" + PlayerPrefs.GetInt ("total_coin");
	}	
	public void Level1(){
		button_sound ();
		// The loading screen reads "map": 1 loads playarea1, and any other value loads playarea_2.
		PlayerPrefs.SetInt ("map", 1);
		Application.LoadLevel ("choole_level");
	}	
	public void Level2(){
		button_sound ();
		PlayerPrefs.SetInt ("map", 2);
		Application.LoadLevel ("choole_level");
	}
	public void Back(){
		button_sound ();
		Application.LoadLevel ("choosegun1");
	}
		public void button_sound(){
		GameObject soundObj = GameObject.Find ("foresound");
		ForSound script = soundObj.GetComponent<ForSound> ();
		script.button_click ();
	}
	/// <summary>
	/// It only waits 0.5 seconds. No other action is taken.
	/// </summary>
	IEnumerator bannerAdd(){
		yield return new WaitForSeconds (0.5f);

	}
}
