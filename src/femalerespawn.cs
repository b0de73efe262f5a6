using UnityEngine;

/// <summary>
/// Holds the female enemy at her start point while she is inactive.
/// </summary>
public class femalerespawn : MonoBehaviour {
	public GameObject female;
	Vector3 abc;
	// Use this for initialization
	void Start () 
	{
		// The start point is captured once, when Start runs.
		abc = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (!female.activeInHierarchy) 
		{
			
			transform.position = abc;
			female.transform.position = abc;
		}
	}


}
