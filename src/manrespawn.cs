using UnityEngine;

/// <summary>
/// Holds the male enemy at the start point while he is inactive.
/// </summary>
public class manrespawn : MonoBehaviour
{
	public GameObject man;
	Vector3 abc;
	
	// Use this for initialization
	void Start ()
	{
		// The start point is taken once, when Start runs.
		abc = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (!man.activeInHierarchy) 
		{
			transform.position = abc;
			man.transform.position = abc;
		}
	}
	
}
