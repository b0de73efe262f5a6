/*
 * Gives an enemy 25 hits: each collision with an object tagged playerbullet destroys that object
 * and counts down. At zero the enemy's NavMeshAgent and Enemyai and this CapsuleCollider are
 * turned off, and Death and a death sound play. LevelScript.CurrentKill and total_coin (plus 50)
 * rise at once, and three seconds later the object is deactivated.
 */
using UnityEngine;
using System.Collections;

public class fatHealth : MonoBehaviour {

	int killed;
	public Animation fatguy;
	public GameObject enmy;
	Vector3 startpos;
	
	// Use this for initialization
	public void  Start ()
	{
		killed = 25;
		enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
		enmy.GetComponent<Enemyai>().enabled =true;
		GetComponent<CapsuleCollider>().enabled = true;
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
				enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				enmy.GetComponent<Enemyai>().enabled =false;
				// With this collider off, the enemy takes no further hits here.
				GetComponent<CapsuleCollider>().enabled = false;
				fatguy.GetComponent<Animation>().Play ("Death");
				GameObject soundObj = GameObject.Find ("foresound");
				ForSound script = soundObj.GetComponent<ForSound> ();
				script.fay_death_sound ();
				LevelScript.CurrentKill++;
				int totalCoin = PlayerPrefs.GetInt ("total_coin") + 50;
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
