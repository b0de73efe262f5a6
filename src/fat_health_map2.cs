/*
 * Gives an enemy 30 hits: each collision with an object tagged playerbullet destroys that object
 * and counts down. At zero the enemy's NavMeshAgent and Ai_map2 and this MeshCollider are turned
 * off, and Death and a death sound play. LevelScript.CurrentKill and total_coin (plus 20) rise at
 * once, and three seconds later the object is deactivated.
 */
using UnityEngine;
using System.Collections;

public class fat_health_map2 : MonoBehaviour {

	int killed;
	public Animation fatguy;
	public GameObject enmy;
	// Use this for initialization
	void Start ()
	{
		killed = 30;
		enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
		enmy.GetComponent<Ai_map2>().enabled =true;
		GetComponent<MeshCollider>().enabled = true;
	}	
	// Update is called once per frame
	void Update () 
	{		
	}
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "playerbullet") {
			killed--;
			Destroy (col.gameObject);
			if (killed <= 0) {
				enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				enmy.GetComponent<Ai_map2> ().enabled = false;
				GetComponent<MeshCollider>().enabled = false;
				fatguy.GetComponent<Animation>().Play ("Death");
				GameObject soundObj = GameObject.Find ("foresound");
				ForSound script = soundObj.GetComponent<ForSound> ();
				script.fay_death_sound ();
				LevelScript.CurrentKill++;
				int totalCoin = PlayerPrefs.GetInt ("total_coin") + 20;
				PlayerPrefs.SetInt ("total_coin", totalCoin);
				StartCoroutine ("destroydelay");
			
			}
		}
	}
	IEnumerator destroydelay()
	{
		yield return new WaitForSeconds (3);
		gameObject.SetActive (false);		
	}
}
