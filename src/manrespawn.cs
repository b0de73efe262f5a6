using UnityEngine;

/// <summary>
/// Holds the male enemy at the start point while he is inactive.
/// </summary>
public class manrespawn : MonoBehaviour
{
	public GameObject man;
	Vector3 start_position;
	
	// Use this for initialization
	void Start ()
	{
		// The start point is taken once, when Start runs.
		start_position = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (!man.activeInHierarchy) 
		{
			transform.position = start_position;
			man.transform.position = start_position;
		}
	}
	
}
