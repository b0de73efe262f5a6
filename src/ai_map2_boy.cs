/*
 * Chases a target with a NavMeshAgent. Once within 0.8 units it stops moving, faces the object
 * tagged "Player" and plays an attack that damages the player through Play_Area after a delay. Ten
 * player bullets kill it: that disables its movement and this script and plays the death
 * animation, and 3 s later it counts a kill, adds 50 coins and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class ai_map2_boy : MonoBehaviour {

	public Transform target;
	UnityEngine.AI.NavMeshAgent nav;
	float currentDistance;
	bool Shooting;
	public Animation enemy;
	int fireTime=0;
	
	int killed=10;

	void Start () {
		nav = GetComponent < UnityEngine.AI.NavMeshAgent > ();
	}
	
	void Update () {
		currentDistance = Vector3.Distance (transform.position, target.position);

		Transform player=GameObject. FindWithTag("Player"). transform;
		if ( currentDistance < 0.8f) {
			nav.updateRotation = false;
			
			transform.LookAt(player);
			// With rotation and position updates off, the agent keeps planning a path but no
			// longer moves the transform.
			nav.updatePosition = false;
			
			enemy.GetComponent<Animation>().Stop("run");
			enemy.GetComponent<Animation>().Play("attack");
			if(enemy.GetComponent<Animation>().Play("attack"))
			{
				// This runs every frame the enemy is in range, so each frame spent attacking
				// becomes one Player_blood call two seconds later.
				StartCoroutine("low_blood");
			}
			enemy = enemy.GetComponent<Animation>();
			enemy["attack"].speed=1.2f;
		}
		
		nav.SetDestination (target.position);
	}
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			killed--;
			Destroy(col.gameObject);
			if (killed <=0) 
			{
				enemy.GetComponent<Animation>().GetComponent<UnityEngine.AI.NavMeshAgent >().enabled=false;
				enemy.GetComponent<ai_map2_boy>().enabled=false;
				GetComponent <CapsuleCollider>().enabled=false;
				enemy.GetComponent<Animation>().Play("Death");
				GameObject soundObj=GameObject.Find ("foresound");
				ForSound script =soundObj.GetComponent<ForSound>();
				script.boy_death_sound();
				StartCoroutine ("destroydelay");
				
			}
		}
	}
	IEnumerator destroydelay()
	{
		yield return new WaitForSeconds ( 3f );
		LevelScript.CurrentKill++;
		int total_coin=PlayerPrefs.GetInt("total_coin")+50;
		PlayerPrefs.SetInt("total_coin",total_coin);
		Destroy (gameObject);
	}

	IEnumerator low_blood()
	{
		yield return new WaitForSeconds(2f);
		GameObject mainCamera = GameObject.Find ("Main Camera");
		Play_Area playArea = mainCamera.GetComponent <Play_Area>();
		playArea.Player_blood ();
	}

}
