/*
 * Fires the player's two weapons: a machine gun that repeats while the on-screen button is held,
 * and a rocket launcher fired with the F key. The stored "swapgun" value picks the active weapon
 * each frame. In rocket mode a forward raycast marks objects tagged "target" in static fields that
 * other scripts can read. Shots spawn Rigidbody prefabs plus effect prefabs loaded from Resources,
 * and each rocket is taken from the stored "total_Rocket" count.
 */
using UnityEngine;
using System.Collections;


public class Runbullet : MonoBehaviour {

	public float speed=7000.0f;
	public Rigidbody projectile;
	public Rigidbody projectile1;
	public Rigidbody shellbull;

	 private float lastFiretime = -1f;
	private bool fire;
	Vector3 direction;
	RaycastHit hit;
	public AudioClip soundFire;

	public float frequency;
	public GameObject machinerota;
	/// <summary>
	/// 1 while a rocket is cooling down and 0 when the launcher is ready; while it is 1, target
	/// locking is also suspended.
	/// </summary>
	private int FireTime=0;
	/// <summary>
	/// Static, so it is shared by all instances; it holds the last object the lock ray hit, and
	/// nothing here clears it when the lock expires.
	/// </summary>
	public static GameObject target = null;
	private Rigidbody instantiatedProjectile;
	public static bool locked1 = false;
	public GameObject rok;
	public static Transform target1 = null;
	public AudioClip rocketsound;
	public GameObject shellpos;
	public GameObject gun_vibrate;
	public Transform muzz_position;
	int MyBullet=10;

	public void Start()
	{
		// A stored frequency of zero gives a shot interval of infinity, so the gun never fires.
		frequency=PlayerPrefs.GetFloat("set_frequence");
	}
	void Update()
	{
		direction =transform.TransformDirection(Vector3.forward);
		Debug.DrawRay (transform.position, direction * 10000f, Color.green);
		if (PlayerPrefs.GetInt ("swapgun") == 1) 
		{
			// The lock ray reaches 1000 units, although the debug line is drawn ten times longer.
			if (Physics.Raycast (transform.position ,direction, out hit, 1000f)) {
				if (FireTime == 0) {
					if (hit.collider.gameObject.tag == "target") {
						locked1 = true;
						Debug.DrawRay (transform.position, direction * 10000f, Color.blue);
						target = hit.collider.gameObject;
						target1 = hit.transform;
						// A new coroutine starts on every frame the ray stays on a target, so
						// locked1 drops 10 s after a sighting and is set again on the next frame
						// that still hits.
						StartCoroutine ("waitfortar");
					}
				} else {
					Debug.DrawRay (transform.position , direction * 10000f, Color.green);
				}
			}
		}
		secondgun ();
		if(MyBullet<=0)
		{
			MyBullet=10;
		}
		if(Input.GetKey(KeyCode.F))
		{
			fireBullet();
		}
	}

	IEnumerator waitfortar() {
		yield return new WaitForSeconds(10f);
		locked1 = false;
	}

	public void fireBullet()
	{
		if (PlayerPrefs.GetInt ("swapgun") == 1) {
			// The rocket count is checked and spent before the coroutine starts, and the coroutine
			// sets FireTime to 1 before its first yield, so holding F cannot fire twice within one
			// cooldown.
			if (FireTime == 0 && PlayerPrefs.GetInt ("total_Rocket") > 0) 
			{
				int rockets = PlayerPrefs.GetInt ("total_Rocket");
				rockets--;
				PlayerPrefs.SetInt ("total_Rocket", rockets);
				StartCoroutine ("goRealBulet2");
			}
		}
	}
	IEnumerator goRealBulet1()
	{ 
		gun_vibrate.GetComponent<Animation>().Play ("gun_v");
		// When LevelScript.stop_fire is false, only the recoil animation plays and no bullet is
		// spawned.
		if (LevelScript.stop_fire) 
		{
			GameObject soundObj=GameObject.Find ("foresound");
			ForSound script =soundObj.GetComponent<ForSound>();
			script.macinGun_bt();
			GameObject flash=  Instantiate(Resources.Load("mazzal"), muzz_position.transform.position, muzz_position.transform.rotation ) as GameObject;
			Destroy( flash, 0.5f );

			GameObject smoke=  Instantiate(Resources.Load("smokeOnce 2"), muzz_position.transform.position, muzz_position.transform.rotation ) as GameObject;
			Destroy( smoke, 0.5f );
			instantiatedProjectile = Instantiate (projectile, transform.position, transform.rotation) as Rigidbody;
			instantiatedProjectile.velocity = direction;
			instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-transform.right*1f);
			// This overwrites the velocity set two lines up; in local space (0, 1, speed) sends
			// the bullet forward at speed, 7000 by default, with a slight upward drift.
			instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 1, speed));
			Rigidbody bullshell= Instantiate(shellbull, shellpos.transform.position, shellpos.transform.rotation) as Rigidbody;
			bullshell.velocity =  transform.TransformDirection(Vector3.up * 0.5f);
			// Spent shells get a small upward velocity and a push toward the gun's left side.
			bullshell.GetComponent<Rigidbody>().AddForce(-transform.right*70);
			yield return new WaitForSeconds(0f);
		}
	}

	IEnumerator  goRealBulet2()
	{

		GameObject soundObj=GameObject.Find ("foresound");
		ForSound script =soundObj.GetComponent<ForSound>();
		script.rocket_fire_bt();
		instantiatedProjectile = Instantiate (projectile1, rok.transform.position,Quaternion.identity) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-transform.right*2f);
		instantiatedProjectile.velocity = transform.TransformDirection(new Vector3 (0, 0, 100));
		FireTime = 1;
		// The one-second wait is the rocket cooldown: a rocket fired at time t allows the next one
		// at t + 1.
		yield return new WaitForSeconds (1);
		FireTime = 0;
	}
	
	/// <summary>
	/// Plays the given clip on an AudioSource attached to a new empty GameObject. Once the playback is complete, the GameObject is destroyed.
	/// </summary>
	AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.pitch = 1.05f;
		source.Play();
		Destroy(go, clip.length);
		return source;
	}

	//Button
	public void pointerdown(){		
		// Presses while paused are ignored, but pointerup still clears the flags.
		if (Time.timeScale == 0) {	
			return;		
		}
		fire = true;
		BarrelRotation.IsFireOn = true;
	}	
	
	public void pointerup()	
	{		
		BarrelRotation.IsFireOn = false;		
		fire = false;	
	}

	/// <summary>
	/// The change_gun button: swapgun 0 is the machine gun, 1 the rocket launcher.
	/// </summary>
	public void change_gun()
	{
		// Setting the value to 1 minus the current value swaps 0 and 1; a stored value outside
		// that pair selects neither weapon.
		PlayerPrefs.SetInt ("swapgun", 1 - PlayerPrefs.GetInt ("swapgun"));
	}
	public	void secondgun()
	{
		if (PlayerPrefs.GetInt ("swapgun") == 0)  
		{
			// Example: a frequency of 10 gives a 0.1 s gap, so holding the button fires ten times
			// per second.
			if (fire && (Time.time > (lastFiretime + (1f /frequency))) )  
			{
				Debug.Log ("1");

				StartCoroutine("goRealBulet1");

					lastFiretime = Time.time;

			}
		}
	}

	public void tar()
	{
		// Needs both a fired projectile and a set target; it places the last projectile at most 80
		// units per second of travel from this gun's position toward the target.
		instantiatedProjectile.transform.position = Vector3.MoveTowards (transform.position, target.transform.position, Time.deltaTime * 80f);
	}
}
