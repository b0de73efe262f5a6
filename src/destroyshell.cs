/*
 * Spins the object with a random ConstantForce torque, each axis between -200 and 200, then
 * destroys it after two seconds.
 */
using UnityEngine;

public class destroyshell : MonoBehaviour {
	Vector3 torque;
	void Awake(){
		torque.x = Random.Range(-200,200);
		torque.y = Random.Range(-200,200);
		torque.z = Random.Range(-200,200);
		GetComponent<ConstantForce>().torque = torque;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Destroy (this.gameObject, 2);
	}

}
