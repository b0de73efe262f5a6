using UnityEngine;

/// <summary>
/// Barrel that explodes when hit by a player bullet.
/// </summary>
public class barrelexplosion : MonoBehaviour {
	
	public GameObject explosion;
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			Instantiate (explosion,transform.position,Quaternion.identity);
			// The parent is removed 3 seconds later, leaving time for the explosion to show.
			Destroy (transform.parent.gameObject,3f);
		}
	}
	
	void Kill() {
		// If the object has a particle emitter we shut it off
		ParticleEmitter emitter = GetComponentInChildren(typeof(ParticleEmitter))as ParticleEmitter;
		if (emitter)
			emitter.emit = false;
		// Detatch child particle systems
		transform.DetachChildren();
		// Destroy this object
		Destroy(gameObject);
	}
}
