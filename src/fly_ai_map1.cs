/*
 * Drives a flying enemy that faces the Player-tagged object each frame and moves toward it at 10
 * units per second while more than 15 units from target. Within 15 it plays attack and starts
 * low_blood, which after 2 seconds calls Player_blood on Main Camera's Play_Area. Ten playerbullet
 * hits play Death_4 and a sound. One second later they add the kill and 50 coins and destroy the
 * object.
 */
using UnityEngine;
using System.Collections;

public class fly_ai_map1 : MonoBehaviour {

	public Transform target;
	float currentDistance;
	public Animation enemy;
	int killed = 10;
	// Use this for initialization
	void Start ()
	{		
	}	
	// Update is called once per frame
	void Update () 
	{
		// Distance is measured to target, but movement goes toward the player found by tag, so the
		// two agree only when target is the player.
		currentDistance = Vector3.Distance(transform.position,target.position);
		Transform player = GameObject.FindWithTag("Player").transform;
		transform.LookAt(player);
		if(currentDistance > 15f)
		{
			transform.position=Vector3.MoveTowards(transform.position,player.position,10f*Time.deltaTime);
				}
		
		else if (currentDistance <= 15f)
		{	
			enemy.GetComponent<Animation>().Stop ("Flying");
			enemy.GetComponent<Animation>().Play("attack");
			if(enemy.GetComponent<Animation>().Play("attack"))
			{
				StartCoroutine ("low_blood");
			}
			enemy = enemy.GetComponent<Animation>();
			// Plays the attack clip at 1.2 times its normal speed.
			enemy["attack"].speed = 1.2f;
		}
		
	}
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			killed--;
			Destroy (col.gameObject);
			if (killed <= 0) 
			{
				enemy.GetComponent<fly_ai_map1> ().enabled = false;
				GetComponent <CapsuleCollider>().enabled = false;
				enemy.GetComponent<Animation> ().Play ("Death_4");	
				GameObject soundObj = GameObject.Find ("foresound");
				ForSound script = soundObj.GetComponent<ForSound> ();
				script.boy_death_sound ();
				StartCoroutine ("destroydelay");
			}
		}
	}
	IEnumerator destroydelay()
	{
		
		yield return new WaitForSeconds (1);
		LevelScript.CurrentKill++;
		int total = PlayerPrefs.GetInt ("total_coin") + 50;
		PlayerPrefs.SetInt ("total_coin", total);
		Destroy (this.gameObject);
	}
	IEnumerator low_blood()
	{
		
		yield return new WaitForSeconds (2);
		GameObject mainCamera = GameObject.Find ("Main Camera");
		Play_Area playArea = mainCamera.GetComponent<Play_Area>();
		playArea.Player_blood();

	}
}
