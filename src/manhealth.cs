/*
 * Gives an enemy 10 hits: each collision with an object tagged playerbullet destroys that object
 * and counts down. At zero the kill and 50 coins are recorded. The enemy's NavMeshAgent and
 * Enemyai and this CapsuleCollider are turned off, Death and a death sound play, and three seconds
 * later the object is deactivated.
 */
using UnityEngine;
using System.Collections;

public class manhealth : MonoBehaviour 
{
	
	/// <summary>
	/// Start replaces this 6 with 10 before any hit can arrive.
	/// </summary>
	int killed = 6;
	public Animation manzombie;
	public GameObject enmy;
	// Use this for initialization
	public void Start () 
	{
		killed = 10;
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
				LevelScript.CurrentKill++;
				int totalCoin = PlayerPrefs.GetInt ("total_coin") + 50;
				PlayerPrefs.SetInt ("total_coin", totalCoin);
				enmy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				enmy.GetComponent<Enemyai>().enabled =false;
				GetComponent<CapsuleCollider>().enabled = false;
				manzombie.GetComponent<Animation>().Play ("Death");
				GameObject soundObj = GameObject.Find ("foresound");
				ForSound script = soundObj.GetComponent<ForSound> ();
				script.boy_death_sound ();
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
