using UnityEngine;

/// <summary>
/// Keeps the spawner and its enemy at the starting point while the enemy is inactive, so it comes
/// back there when reactivated.
/// </summary>
public class fatrespawn : MonoBehaviour {
	public GameObject fat;
	Vector3 abc;
	// Use this for initialization
	public void Start () 
	{
		// The start position is captured once in Start, so the spawner must not be moved before
		// Start runs.
		abc = transform.position;
	}
	// Update is called once per frame
	void Update () 
	{	
			if (!fat.activeInHierarchy) 
			{
				transform.position = abc;
				fat.transform.position = abc;
			}

	}
}
