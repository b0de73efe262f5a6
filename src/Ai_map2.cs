using UnityEngine;

/// <summary>
/// Map 2 ground zombie: Enemyai with map 2's attack range of 0.8.
/// </summary>
public class Ai_map2 : Enemyai {

	public Ai_map2 () {
		attack_range = 0.8f;
	}
}
