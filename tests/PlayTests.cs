using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Play
{
	static Transform player { get { return GameObject.FindWithTag ("Player").transform; } }
	static float blood { get { return part<Slider> ("Slider").value; } }

	[Fact]
	public void a_level_spawns_its_wave_and_writes_its_kill_target ()
	{
		enter (1, 1);
		// Entering the level leaves one rocket and one air strike; a larger stock is kept, as the
		// next test shows.
		Assert.Equal (24, PlayerPrefs.GetInt ("Kill_Target"));
		Assert.Equal (1, PlayerPrefs.GetInt ("total_Rocket"));
		Assert.Equal (1, PlayerPrefs.GetInt ("total_Air_Strike"));
		Assert.False (part<Canvas> ("enjoy_game").enabled);
		// All 24 of the wave are out by 24.1 s, and none come after.
		run ("wait 24.1");
		Assert.Equal (24, count ("Female_zombie_walk(Clone)"));
		run ("wait 3");
		Assert.Equal (24, count ("Female_zombie_walk(Clone)"));
	}

	[Fact]
	public void level_three_mixes_three_kinds_and_stocks_above_one_stay ()
	{
		PlayerPrefs.SetInt ("total_Rocket", 3);
		PlayerPrefs.SetInt ("total_Medical_life", 100);
		enter (1, 3);
		Assert.Equal (36, PlayerPrefs.GetInt ("Kill_Target"));
		Assert.Equal (3, PlayerPrefs.GetInt ("total_Rocket"));
		// One give_health a second, from the 100 kits, keeps the player alive. 20 + 10 + 6 makes
		// the target of 36.
		for (int s = 0; s < 42; s++)
			run ("wait 1", "Main Camera give_health");
		Assert.Equal (20, count ("Female_zombie_walk(Clone)"));
		Assert.Equal (10, count ("boy_zombie_walk(Clone)"));
		Assert.Equal (6, count ("fat_man(Clone)"));
	}

	[Fact]
	public void level_four_asks_for_a_rating ()
	{
		enter (1, 4);
		Assert.True (part<Canvas> ("enjoy_game").enabled);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=YOUR_APP_ID", output ("spawn_zombi yes"));
		Assert.False (part<Canvas> ("enjoy_game").enabled);
		run ("Main Camera restart");
		Assert.True (part<Canvas> ("enjoy_game").enabled);
		run ("spawn_zombi no");
		Assert.False (part<Canvas> ("enjoy_game").enabled);
	}

	[Fact]
	public void the_boss_comes_once_ten_kills_before_the_target ()
	{
		enter (2, 12);
		Assert.Equal (90, PlayerPrefs.GetInt ("Kill_Target"));
		// 79 is eleven short of 90: no boss yet. At 80, ten short, it comes, and only once.
		LevelScript.CurrentKill = 79;
		run ("wait 2.1");
		Assert.Equal (0, count ("boss(Clone)"));
		LevelScript.CurrentKill = 80;
		run ("wait 2");
		Assert.Equal (1, count ("boss(Clone)"));
		run ("wait 4");
		Assert.Equal (1, count ("boss(Clone)"));
	}

	[Fact]
	public void zombies_walk_to_the_player_and_bite ()
	{
		enter (1, 1);
		run ("wait 45");
		Assert.True (blood < 1);
		bool near = false;
		foreach (GameObject go in Engine.objects)
			near |= go.name == "Female_zombie_walk(Clone)" && Vector3.Distance (go.transform.position, player.position) < 4;
		Assert.True (near);
	}

	[Fact]
	public void a_bite_lands_two_seconds_later_and_every_third_flashes ()
	{
		enter (1, 1);
		GameObject girl = spawn ("Female_zombie_walk", 0, 3);
		// 60 frames at 30 a second is 2 s with no bite; the 61st frame takes 0.0005.
		frames (60);
		Assert.Equal (1f, blood);
		frames (1);
		Assert.Equal (0.9995f, blood, 5);
		Assert.False (part<RawImage> ("Damage").enabled);
		// Two more frames make the third bite, which turns the Damage image on.
		frames (2);
		Assert.True (part<RawImage> ("Damage").enabled);
		UnityEngine.Object.Destroy (girl);
		// The flash goes out within half a second of the biter's removal.
		run ("wait 0.5");
		Assert.False (part<RawImage> ("Damage").enabled);
	}

	[Fact]
	public void ground_zombies_bite_only_within_their_map_range ()
	{
		enter (1, 1);
		spawn ("Female_zombie_walk", 0, 20);
		spawn ("boy_zombie_walk", 3.9f, 0);
		// Exactly one bite in 61 frames: of each pair only one stands within its map's biting
		// range.
		frames (61);
		Assert.Equal (0.9995f, blood, 5);
		enter (2, 1);
		spawn ("map_2_girl", 0, 1.5f);
		spawn ("map2_boy", 0.7f, 0);
		frames (61);
		Assert.Equal (0.9995f, blood, 5);
	}

	[Fact]
	public void flyers_and_the_boss_close_in_and_bite ()
	{
		enter (1, 1);
		GameObject fly = spawn ("fly1", 0, 40);
		run ("wait 1");
		Assert.Equal (30f, Vector3.Distance (fly.transform.position, player.position), 2);
		run ("wait 4");
		Assert.True (blood < 1);
		enter (2, 1);
		fly = spawn ("fly_zombi", 0, 5);
		run ("wait 1");
		Assert.Equal (4f, Vector3.Distance (fly.transform.position, player.position), 2);
		Assert.Equal (1f, blood);
		run ("wait 3.1");
		Assert.True (blood < 1);
		// restart reloads the scene, so the boss bites a full slider.
		run ("Main Camera restart");
		spawn ("boss", 0, 0.5f);
		run ("wait 2.1");
		Assert.True (blood < 1);
	}

	[Fact]
	public void a_zombie_dies_on_its_third_hit_and_pays ()
	{
		enter (1, 1);
		GameObject girl = spawn ("Female_zombie_walk", 0, 30);
		Vector3 start = girl.transform.position;
		// Two hits leave it alive; the third gives one kill and 50 coins (5000 to 5050).
		run ("hit Female_zombie_walk(Clone) 2");
		Assert.Equal (0, LevelScript.CurrentKill);
		run ("hit Female_zombie_walk(Clone) 1");
		Assert.Equal (1, LevelScript.CurrentKill);
		Assert.Equal (5050, PlayerPrefs.GetInt ("total_coin"));
		Assert.True (sound.girl_death.isPlaying);
		Assert.Equal ("death", girl.transform.children [0].GetComponent<Animation> ().playing);
		Assert.False (girl.GetComponent<Enemyai> ().enabled);
		run ("wait 3.1");
		Assert.False (girl.transform.children [0].gameObject.activeSelf);
		// The body stays where it was placed; only its child is turned off after 3 s.
		Assert.Equal (start.z, girl.transform.position.z);
	}

	// Hits that kill each enemy, its coins, how long before they count, and its death sound.
	[Theory]
	[InlineData (1, "boy_zombie_walk", 10, 50, 0, "boy_death")]
	[InlineData (1, "fat_man", 25, 50, 0, "fat_death")]
	[InlineData (1, "fly1", 10, 50, 1, "boy_death")]
	[InlineData (2, "map_2_girl", 3, 15, 0, "girl_death")]
	[InlineData (2, "map2_boy", 10, 15, 0, "boy_death")]
	[InlineData (2, "map2_fat", 30, 20, 0, "fat_death")]
	[InlineData (2, "fly_zombi", 10, 50, 1, "boy_death")]
	[InlineData (2, "boss", 10, 50, 3, "boy_death")]
	public void each_enemy_takes_its_hits_and_pays_its_coins (int map, string prefab, int hits, int coins, int delay, string death)
	{
		enter (map, 1);
		GameObject enemy = spawn (prefab, 0, 60);
		// One hit short of the kill, then its delay and a little more, so time alone does not
		// finish it.
		run ("hit " + prefab + "(Clone) " + (hits - 1));
		run ("wait " + delay, "wait 0.1");
		Assert.Equal (0, LevelScript.CurrentKill);
		// A second bullet in the same volley finds the dead enemy's collider off.
		run ("hit " + prefab + "(Clone) 2");
		Assert.True (((AudioSource)typeof (ForSound).GetField (death).GetValue (sound)).isPlaying);
		// A delayed enemy counts its kill only after its delay, though its death sound has already
		// started.
		if (delay > 0) {
			Assert.Equal (0, LevelScript.CurrentKill);
			run ("wait " + delay);
		}
		Assert.Equal (1, LevelScript.CurrentKill);
		Assert.Equal (5000 + coins, PlayerPrefs.GetInt ("total_coin"));
		run ("wait 3.1");
		// The enemy is either destroyed outright or left with its body turned off.
		Assert.True (!enemy || !enemy.transform.children [0].gameObject.activeSelf);
	}

	[Fact]
	public void a_barrel_explodes_and_a_rocket_removes_a_flyer ()
	{
		enter (1, 1);
		run ("hit barrel");
		Assert.Equal (1, count ("barrelexplo(Clone)"));
		// The barrel stack goes between 2.9 and 3.1 s after the hit.
		run ("wait 2.9");
		Assert.NotNull (GameObject.Find ("barrel_stack"));
		run ("wait 0.2");
		Assert.Null (GameObject.Find ("barrel_stack"));
		spawn ("fly1", 0, 60);
		run ("hit fly1(Clone) 1 rocket");
		Assert.Equal (0, count ("fly1(Clone)"));
		Assert.Equal (0, count ("rocket(Clone)"));
	}

	[Fact]
	public void the_machine_gun_fires_at_its_rate_while_held ()
	{
		enter (1, 1);
		run ("gun pointerdown");
		Assert.True (BarrelRotation.IsFireOn);
		frames (5);
		// 12 shots a second for 5 frames: 12 × 5 / 30 = 2 bullets, each with a shell, flash and
		// smoke.
		Assert.Equal (2, count ("bullet(Clone)"));
		Assert.Equal (2, count ("shell(Clone)"));
		Assert.Equal (2, count ("mazzal(Clone)"));
		Assert.Equal (2, count ("smokeOnce 2(Clone)"));
		Assert.True (sound.machine_gun.isPlaying);
		Assert.Equal ("gun_v", part<Animation> ("gun").playing);
		Assert.NotEqual (0f, part<Transform> ("machine_barrel").localEulerAngles.z);
		run ("gun pointerup");
		float turned = part<Transform> ("machine_barrel").localEulerAngles.z;
		run ("wait 0.5");
		// Once released the barrel no longer turns and the muzzle flashes are gone, while bullets
		// in flight remain.
		Assert.Equal (turned, part<Transform> ("machine_barrel").localEulerAngles.z);
		Assert.Equal (0, count ("mazzal(Clone)"));
		Assert.Equal (2, count ("bullet(Clone)"));
		run ("wait 1.6");
		// Bullets and shells are gone within about 2.1 s of being fired.
		Assert.Equal (0, count ("bullet(Clone)"));
		Assert.Equal (0, count ("shell(Clone)"));
	}

	[Fact]
	public void the_gun_is_idle_while_paused_and_harmless_after_a_win ()
	{
		enter (1, 1);
		run ("Main Camera Pause", "gun pointerdown", "wait 0.5");
		Assert.False (BarrelRotation.IsFireOn);
		run ("Main Camera play", "wait 0.5");
		Assert.Equal (0, count ("bullet(Clone)"));
		// stop_fire is false after a win, as the winning test shows; with it false the gun
		// animates but fires nothing.
		LevelScript.stop_fire = false;
		// Stopped first, so gun_v playing afterwards comes from this pointerdown.
		part<Animation> ("gun").Stop ("gun_v");
		run ("gun pointerdown", "wait 0.5");
		Assert.Equal (0, count ("bullet(Clone)"));
		Assert.Equal ("gun_v", part<Animation> ("gun").playing);
	}

	[Fact]
	public void change_gun_swaps_to_rockets_and_back ()
	{
		// Buying rocket_2 before the level gives 2 rockets.
		run ("splash1 Play", "choosegun1 rocket_2", "choosegun1 Back");
		enter (1, 1);
		Assert.Equal ("2", part<Text> ("rockets").text);
		run ("gun change_gun", "gun fireBullet");
		Assert.Equal (1, PlayerPrefs.GetInt ("total_Rocket"));
		Assert.Equal (1, count ("rocket(Clone)"));
		Assert.True (sound.rocket.isPlaying);
		// A second fire straight after the first spends nothing.
		run ("gun fireBullet");
		Assert.Equal (1, PlayerPrefs.GetInt ("total_Rocket"));
		// After a second's wait each F fires one: 1 rocket left, then 0.
		run ("wait 1", "key F", "wait 1", "key F");
		Assert.Equal (0, PlayerPrefs.GetInt ("total_Rocket"));
		Assert.Equal ("0", part<Text> ("rockets").text);
		// With the launcher up, holding fire makes no bullets; swapping back to the gun does.
		run ("gun pointerdown", "gun pointerup");
		Assert.Equal (0, count ("bullet(Clone)"));
		run ("gun change_gun", "gun pointerdown");
		Assert.Equal (1, count ("bullet(Clone)"));
	}

	[Fact]
	public void the_rocket_locks_on_a_zombie_in_its_sights ()
	{
		enter (1, 1);
		run ("gun change_gun");
		// Cleared so the lock below comes from the spawned zombie.
		Runbullet.locked1 = false;
		GameObject girl = spawn ("Female_zombie_walk", 0.5f, 50);
		frames (2);
		Assert.True (Runbullet.locked1);
		Assert.Same (girl.transform.children [0].gameObject, Runbullet.target);
		// tar moves the rocket just fired toward the lock.
		run ("gun fireBullet", "gun tar");
		Transform gun = GameObject.Find ("gun").transform;
		// One frame at 80 units a second: 80 / 30 from the gun toward the target.
		Vector3 toward = Vector3.MoveTowards (gun.position, Runbullet.target.transform.position, 80f / 30);
		Assert.Equal (0f, Vector3.Distance (toward, GameObject.Find ("rocket(Clone)").transform.position), 3);
	}

	[Fact]
	public void winning_a_level_shows_the_score_and_next_starts_the_following ()
	{
		enter (1, 1);
		// 72 hits are three for each of the 24 wave zombies, all 24 kills of the target.
		run ("wait 24.1", "hit Female_zombie_walk(Clone) 72");
		Assert.False (LevelScript.stop_fire);
		Assert.False (sound.play_music.isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level_completed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("check_lock_status1"));
		// The level_complete canvas shows between 1.4 and 1.6 s after the win.
		run ("wait 1.4");
		Assert.False (part<Canvas> ("level_complete").enabled);
		run ("wait 0.2");
		Assert.True (part<Canvas> ("level_complete").enabled);
		int shown = int.Parse (part<Text> ("complete_score").text);
		// The score counts up in steps of 51 and reaches 1200 within a second.
		Assert.True (shown < 1200 && shown % 51 == 0);
		run ("wait 1");
		Assert.Equal ("1200", part<Text> ("complete_score").text);
		run ("spawn_zombi next");
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		// Next goes to level 2 with its own target of 30 and clears the kills.
		Assert.Equal (30, PlayerPrefs.GetInt ("Kill_Target"));
		Assert.False (part<Canvas> ("level_complete").enabled);
		Assert.True (LevelScript.stop_fire);
		Assert.Equal ("0", part<Text> ("complete_kills").text);
	}

	[Fact]
	public void unlocks_never_fall_and_the_last_level_wraps ()
	{
		PlayerPrefs.SetInt ("check_lock_status1", 5);
		run ("splash1 Play", "choosegun1 Next", "level1 Level1", "choose_Level level3");
		// Reaching level 3's target of 36 sets Level_completed to 3 but leaves status 5 as it was.
		LevelScript.CurrentKill = 36;
		frames (1);
		Assert.Equal (3, PlayerPrefs.GetInt ("Level_completed"));
		Assert.Equal (5, PlayerPrefs.GetInt ("check_lock_status1"));
		enter (1, 15);
		// Winning level 15 (target 120) keeps status at 15, and next goes back to level 1.
		LevelScript.CurrentKill = 120;
		frames (1);
		Assert.Equal (20, PlayerPrefs.GetInt ("map_1_is_completed"));
		Assert.Equal (15, PlayerPrefs.GetInt ("check_lock_status1"));
		run ("spawn_zombi next");
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		enter (2, 7);
		LevelScript.CurrentKill = 60;
		frames (1);
		// Map 2 keeps its own completed level; map 1's 15 is unchanged.
		Assert.Equal (7, PlayerPrefs.GetInt ("Level_completed_map_2"));
		Assert.Equal (7, PlayerPrefs.GetInt ("check_lock_status2"));
		Assert.Equal (15, PlayerPrefs.GetInt ("Level_completed"));
	}

	[Fact]
	public void an_empty_slider_fails_the_level ()
	{
		enter (1, 1);
		// Just above empty: a bite about two seconds in, from the zombie at 1, fails the level.
		part<Slider> ("Slider").value = 0.0102f;
		spawn ("Female_zombie_walk", 0, 1);
		run ("wait 2.05");
		Assert.True (part<Canvas> ("level_fail").enabled);
		// Failing stops time and turns off both gun buttons and the music.
		Assert.Equal (0f, Time.timeScale);
		Assert.False (part<Button> ("change_gun").interactable);
		Assert.False (part<Button> ("fire_gun").interactable);
		Assert.False (sound.play_music.isPlaying);
	}

	[Fact]
	public void pause_health_and_the_labels ()
	{
		PlayerPrefs.SetInt ("total_Medical_life", 2);
		enter (1, 1);
		Assert.Equal ("2", part<Text> ("life").text);
		Assert.Equal ("1", part<Text> ("air_strike").text);
		run ("Main Camera Pause");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (part<Canvas> ("pause").enabled);
		run ("Main Camera play");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (part<Canvas> ("pause").enabled);
		part<Slider> ("Slider").value = 0.5f;
		// One kit fills the slider to 1 and takes the stock from 2 to 1.
		run ("Main Camera give_health");
		Assert.Equal (1f, blood);
		Assert.Equal ("1", part<Text> ("life").text);
		// Two presses with one kit left: the stock stops at 0.
		run ("Main Camera give_health", "Main Camera give_health");
		Assert.Equal (0, PlayerPrefs.GetInt ("total_Medical_life"));
	}

	[Fact]
	public void air_strikes_blast_their_map_points_while_any_are_left ()
	{
		enter (1, 1);
		// With one air strike only the first press blasts: three explosions, one at z -96.
		run ("Main Camera air_strike_explosion", "Main Camera air_strike_explosion");
		Assert.Equal (0, PlayerPrefs.GetInt ("total_Air_Strike"));
		Assert.Equal (3, count ("barrelexplo(Clone)"));
		Assert.Equal (-96f, GameObject.Find ("barrelexplo(Clone)").transform.position.z);
		enter (2, 1);
		// Map 2's air strike uses its own points, one at x 12.6.
		run ("Main Camera map2_air_strike");
		Assert.Equal (0, PlayerPrefs.GetInt ("total_Air_Strike"));
		Assert.Equal (3, count ("barrelexplo(Clone)"));
		Assert.Equal (12.6f, GameObject.Find ("barrelexplo(Clone)").transform.position.x);
	}

	[Fact]
	public void play_area_music_and_menu_buttons ()
	{
		enter (2, 1);
		run ("Main Camera check_music");
		Assert.Equal (0, PlayerPrefs.GetInt ("check_music"));
		Assert.True (part<RawImage> ("music_off").enabled);
		Assert.False (sound.play_music.isPlaying);
		run ("Main Camera check_music");
		Assert.True (part<RawImage> ("music_on").enabled);
		Assert.True (sound.play_music.isPlaying);
		string pages = output ("Main Camera Rateus", "Main Camera more_game");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.zenbeto.zombibattlefieldshooterwar", pages);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Zenrofen+Studios", pages);
		// restart reloads the scene of the map being played.
		Assert.Contains ("scene playarea_2 loaded", output ("Main Camera restart"));
		run ("Main Camera select_level");
		Assert.Equal ("choole_level", Engine.scene);
		enter (1, 1);
		Assert.Contains ("scene playarea1 loaded", output ("Main Camera restart"));
		run ("Main Camera home");
		Assert.Equal ("splash1", Engine.scene);
	}

	[Fact]
	public void mouse_and_touch_turn_the_player ()
	{
		enter (1, 1);
		run ("mouse 1 0");
		// A mouse x of 1 turns the yaw 15 degrees.
		Assert.Equal (15f, player.localEulerAngles.y, 3);
		run ("mouse 0 10");
		// 300 is -60 read back between 0 and 360.
		Assert.Equal (300f, player.localEulerAngles.x, 3);
		run ("mouse 0 -4");
		Assert.Equal (0f, player.localEulerAngles.x, 3);
		run ("touch 3 0");
		// Each touch unit here adds one degree of yaw: 15 to 18, then 5 more to 23.
		Assert.Equal (18f, player.localEulerAngles.y, 3);
		run ("touch 0 0 5 0");
		Assert.Equal (23f, player.localEulerAngles.y, 3);
		run ("touch 0 6");
		// 355 is -5 read back between 0 and 360.
		Assert.Equal (355f, player.localEulerAngles.x, 3);
	}
}
