/*
 * Gives an enemy 3 hits: each collision with an object tagged playerbullet destroys that object
 * and counts down. At zero the kill and 15 coins are recorded first. The enemy's NavMeshAgent and
 * Ai_map2 and this MeshCollider are then turned off, death and a girl death sound play, and three
 * seconds later the object is deactivated.
 */
using UnityEngine;
using System.Collections;

public class female_health_map2 : MonoBehaviour
{
	int killed;
	public Animation female;
	public GameObject enmy;
	
	// Use this for initialization
	void Start () 
	{
		killed = 3;
		enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
		enmy.GetComponent<Ai_map2> ().enabled = true;
		GetComponent<MeshCollider>().enabled = true;
	}	
	// Update is called once per frame
	void Update () 
	{		
	}
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			killed--;
			Destroy (col.gameObject);
			if (killed <= 0)
			{
				LevelScript.CurrentKill++;
				int totalCoin = PlayerPrefs.GetInt ("total_coin") + 15;
				PlayerPrefs.SetInt ("total_coin", totalCoin);				
				enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				enmy.GetComponent<Ai_map2> ().enabled = false;
				GetComponent<MeshCollider>().enabled = false;
				female.GetComponent<Animation>().Play ("death");
				GameObject soundObj = GameObject.Find ("foresound");
				ForSound script = soundObj.GetComponent<ForSound> ();
				script.girl_death_sound ();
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
