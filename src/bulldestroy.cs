using UnityEngine;

/// <summary>
/// Destroys any object tagged Enemy that this object touches.
/// </summary>
public class bulldestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Enemy") 
		{
			Destroy(col.gameObject);
		}
	}
}
