using UnityEngine;
using System.Collections;

/// <summary>
/// Map 1 ground zombie: chases its target on the navmesh and, within attack range, stops, faces the
/// player and attacks. Its health script enables and disables it with the agent and owns the hits
/// and the death.
/// </summary>
public class Enemyai : MonoBehaviour {

	public Transform target;
	public Animation enemy;
	UnityEngine.AI.NavMeshAgent nav;
	float currentDistance;
	/// <summary>
	/// Map 1 is laid out about five times larger than map 2, so its range is 4 where map 2's is 0.8.
	/// </summary>
	protected float attack_range = 4f;

	void Start () {
		nav = GetComponent < UnityEngine.AI.NavMeshAgent > ();
	}

	void Update () {
		currentDistance = Vector3.Distance (transform.position, target.position);

		Transform player=GameObject. FindWithTag("Player"). transform;
		if ( currentDistance < attack_range) {
			nav.updateRotation = false;
			transform.LookAt(player);
			nav.updatePosition = false;

			enemy.Stop("run");
			// As in ai_map2_boy, each frame in range starts another low_blood.
			if(enemy.Play("attack"))
			{
				StartCoroutine("low_blood");
			}
			enemy["attack"].speed=1.2f;
		}

		nav.SetDestination (target.position);
	}

	IEnumerator low_blood()
	{
		yield return new WaitForSeconds(2f);
		GameObject mainCamera = GameObject.Find ("Main Camera");
		Play_Area playArea = mainCamera.GetComponent <Play_Area>();
		playArea.Player_blood ();
	}
}
