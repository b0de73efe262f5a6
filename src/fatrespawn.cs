using UnityEngine;

/// <summary>
/// Keeps the spawner and its enemy at the starting point while the enemy is inactive, so it comes
/// back there when reactivated.
/// </summary>
public class fatrespawn : MonoBehaviour {
	public GameObject fat;
	Vector3 start_position;
	// Use this for initialization
	public void Start () 
	{
		// The start position is captured once in Start, so the spawner must not be moved before
		// Start runs.
		start_position = transform.position;
	}
	// Update is called once per frame
	void Update () 
	{	
			if (!fat.activeInHierarchy) 
			{
				transform.position = start_position;
				fat.transform.position = start_position;
			}

	}
}
