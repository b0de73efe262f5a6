using UnityEngine;

/// <summary>
/// Holds the female enemy at her start point while she is inactive.
/// </summary>
public class femalerespawn : MonoBehaviour {
	public GameObject female;
	Vector3 start_position;
	// Use this for initialization
	void Start () 
	{
		// The start point is captured once, when Start runs.
		start_position = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (!female.activeInHierarchy) 
		{
			
			transform.position = start_position;
			female.transform.position = start_position;
		}
	}


}
