/*
 * Health for a second-map enemy that is hit on its MeshCollider. Ten player bullets award a kill
 * and 15 coins at once, stop its agent, its Ai_map2 script and its collider, play the death
 * animation, and hide the object 3 s later.
 */
using UnityEngine;
using System.Collections;

public class boy_health_map2 : MonoBehaviour {
	public	Animation manzombie;
	public	GameObject enmy;
	int killed=6;
	void Start () {
		// Start overrides the field's initial 6, so ten hits are needed.
		killed = 10;
		enmy.GetComponent<UnityEngine.AI.NavMeshAgent >().enabled = true;
		enmy.GetComponent<Ai_map2>().enabled = true;
		GetComponent <MeshCollider>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			killed--;
			Destroy (col.gameObject);
			if (killed <= 0) 
			{
				LevelScript.CurrentKill++;
				int total_coin=PlayerPrefs.GetInt("total_coin")+15;
				PlayerPrefs.SetInt("total_coin",total_coin);
				enmy.GetComponent<UnityEngine.AI.NavMeshAgent >().enabled = false;
				enmy.GetComponent<Ai_map2>().enabled = false;
				GetComponent <MeshCollider>().enabled=false;
				manzombie.GetComponent<Animation>().Play ("Death");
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
		// The object is deactivated, not destroyed, so references to it stay valid.
		gameObject.SetActive(false);
	}
}
