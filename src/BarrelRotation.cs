using UnityEngine;

/// <summary>
/// On the machine gun's barrel: spins it about its own forward axis while the fire button is held.
/// Runbullet's pointerdown and pointerup set IsFireOn.
/// </summary>
public class BarrelRotation : MonoBehaviour {

	public static bool IsFireOn;

	void Update () {
		if (IsFireOn) {
			transform.Rotate (0, 0, 720f * Time.deltaTime);
		}
	}
}
