using UnityEngine;

public class destroybull : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Calling this every frame keeps rescheduling the destroy, so the bullet is removed about
		// 2 seconds after it spawns, or on its first collision.
		Destroy (this.gameObject, 2);
	}
	void OnCollisionEnter (Collision col){
		if(col.gameObject){
			Destroy (this.gameObject);
		}
	}
}
