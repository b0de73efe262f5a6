/*
 * Picks the play scene from the saved map value: 1 loads playarea1, and anything else, including a
 * missing key, loads playarea_2. Start also starts bannerAdd, which after half a second calls
 * banner methods on forAdd.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("bannerAdd");
		if (PlayerPrefs.GetInt ("map") == 1) {
			Application.LoadLevel ("playarea1");
		} else {
			Application.LoadLevel ("playarea_2");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	IEnumerator bannerAdd(){
		yield return new WaitForSeconds (0.5f);
		GameObject banner = GameObject.Find ("forAdd");
		GoogleMobileAdsDemoScript script = banner.GetComponent<GoogleMobileAdsDemoScript> ();
		script.HideBannerAds_bottom ();
		script.showB ();
	}
}
