// The game's scenes and prefabs, built in code under the names the scripts look up. Art is a blank
// placeholder: an object with its part and nothing drawn; audio clips are blank clips with a name.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

static class Scenes
{
	// Set when a scene has just been built.
	internal static bool fresh;

	internal static void register ()
	{
		scene ("splash1", splash);
		scene ("choosegun1", shop);
		scene ("choose_map", choose_map);
		scene ("choole_level", choose_level);
		scene ("loading", () => obj ("loading").AddComponent<loading> ());
		scene ("playarea1", () => play_area (true));
		scene ("playarea_2", () => play_area (false));
	}

	static void scene (string name, Action build)
	{
		Engine.scenes [name] = () => {
			Console.WriteLine ("scene " + name + " loaded");
			build ();
			fresh = true;
		};
	}

	static GameObject obj (string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.transform.position = parent.transform.position;
		}
		return go;
	}

	static T add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		return obj (name, parent).AddComponent<T> ();
	}

	// Music loops; an effect's blank clip lasts a second.
	static AudioSource audio (GameObject go, string clip, bool music = false)
	{
		AudioSource source = go.AddComponent<AudioSource> ();
		source.clip = new AudioClip (clip, 1);
		source.loop = music;
		return source;
	}

	// "foresound" and "forAdd" are kept across loads by their own Awake.
	static void splash ()
	{
		GameObject sound = obj ("foresound");
		ForSound player = sound.AddComponent<ForSound> ();
		player.menu_music = audio (sound, "menu_music", true);
		player.play_music = audio (sound, "play_music", true);
		player.click = audio (sound, "click");
		player.machine_gun = audio (sound, "machine_gun");
		player.rocket = audio (sound, "rocket");
		player.boy_death = audio (sound, "boy_death");
		player.fat_death = audio (sound, "fat_death");
		player.girl_death = audio (sound, "girl_death");
		obj ("forAdd").AddComponent<GoogleMobileAdsDemoScript> ();
		splash1 menu = obj ("splash1").AddComponent<splash1> ();
		menu.sound_on_img = add<RawImage> ("sound_on");
		menu.sound_off_img = add<RawImage> ("sound_off");
	}

	static void shop ()
	{
		choosegun1 shop = obj ("choosegun1").AddComponent<choosegun1> ();
		shop.equipment = obj ("equipment");
		shop.medicalkit = obj ("medicalkit");
		shop.airstrike = obj ("airstrike");
		shop.rocket_pur = obj ("rocket_pur");
		shop.gun = add<RawImage> ("gun");
		shop.launcher = add<RawImage> ("launcher");
		shop.Plusimage = add<RawImage> ("Plusimage");
		shop.Total_score = add<Text> ("coins");
		shop.Total_rocket = add<Text> ("rockets");
		shop.Total_Airstrike = add<Text> ("air_strikes");
		shop.Total_medical = add<Text> ("medical_kits");
		shop.EquipBT = add<Button> ("EquipBT");
		shop.RockBT = add<Button> ("RockBT");
		shop.WeapBT = add<Button> ("WeapBT");
		add<Image> ("scale1").fillAmount = 0;
	}

	static void choose_map ()
	{
		level1 maps = obj ("level1").AddComponent<level1> ();
		maps.Total_score = add<Text> ("coins");
		maps.lockss = add<RawImage> ("lock");
	}

	static void choose_level ()
	{
		choose_Level levels = obj ("choose_Level").AddComponent<choose_Level> ();
		levels.locks = new RawImage[15];
		for (int i = 0; i < 15; i++)
			levels.locks [i] = add<RawImage> ("lock" + (i + 1));
		levels.Total_score = add<Text> ("coins");
	}

	static void play_area (bool map1)
	{
		GameObject player = obj ("Player", null, "Player");
		player.transform.position = map1 ? new Vector3 (0, -32f, -100f) : new Vector3 (10f, -5f, 1f);
		player.AddComponent<MouseLook> ();
		GameObject cam = obj ("Main Camera", player);
		player.AddComponent<rotateobject> ().maincamera = cam.AddComponent<Camera> ();
		Play_Area area = cam.AddComponent<Play_Area> ();
		area.pause_canvas = add<Canvas> ("pause");
		area.Damage = add<RawImage> ("Damage");
		area.Damage.enabled = false;
		area.music_on = add<RawImage> ("music_on");
		area.music_off = add<RawImage> ("music_off");
		area.playarea_life_tx = add<Text> ("life");
		area.playarea_air_tx = add<Text> ("air_strike");
		add<Slider> ("Slider").value = 1;

		Canvas complete = add<Canvas> ("level_complete");
		LevelScript level = obj ("LevelScript").AddComponent<LevelScript> ();
		level.Level_comp_canvas = complete;
		level.Level_fail_canvas = add<Canvas> ("level_fail");
		level.level_tx = add<Text> ("level");
		level.level_complete_kill_tx = add<Text> ("complete_kills");
		level.level_fail_kill_tx = add<Text> ("fail_kills");
		level.miss_comp_sc = add<Text> ("complete_score");
		level.miss_fail_score = add<Text> ("fail_score");
		level.rocket_Tx = add<Text> ("rockets");
		level.change_gun = add<Button> ("change_gun");
		level.fire_gun = add<Button> ("fire_gun");
		spawn_zombi spawn = obj ("spawn_zombi").AddComponent<spawn_zombi> ();
		spawn.level_complete = complete;
		spawn.enjoy_game = add<Canvas> ("enjoy_game");

		prefabs (map1, player.transform);
		GameObject gun = obj ("gun", player);
		Runbullet shooter = gun.AddComponent<Runbullet> ();
		gun.AddComponent<Animation> ();
		shooter.gun_vibrate = gun;
		shooter.projectile = ((GameObject)Resources.Load ("bullet")).GetComponent<Rigidbody> ();
		shooter.projectile1 = ((GameObject)Resources.Load ("rocket")).GetComponent<Rigidbody> ();
		shooter.shellbull = ((GameObject)Resources.Load ("shell")).GetComponent<Rigidbody> ();
		shooter.machinerota = obj ("machine_barrel", gun);
		shooter.machinerota.AddComponent<BarrelRotation> ();
		shooter.rok = obj ("rocket_point", gun);
		shooter.shellpos = obj ("shell_point", gun);
		shooter.muzz_position = obj ("muzzle", gun).transform;
		shooter.soundFire = new AudioClip ("machine_gun", 1);
		shooter.rocketsound = new AudioClip ("rocket", 1);

		GameObject barrels = obj ("barrel_stack");
		barrels.transform.position = map1 ? new Vector3 (-10f, -32f, -70f) : new Vector3 (6f, -5f, 6f);
		GameObject barrel = obj ("barrel", barrels);
		barrel.AddComponent<CapsuleCollider> ();
		barrel.AddComponent<barrelexplosion> ().explosion = (GameObject)Resources.Load ("barrelexplo");
	}

	static void prefabs (bool map1, Transform player)
	{
		foreach (string effect in new string[] { "barrelexplo", "mazzal", "smokeOnce 2" })
			Resources.add (effect, obj (effect));
		GameObject bullet = obj ("bullet", null, "playerbullet");
		bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<destroybull> ();
		Resources.add ("bullet", bullet);
		GameObject rocket = obj ("rocket", null, "playerbullet");
		rocket.AddComponent<Rigidbody> ();
		rocket.AddComponent<destroybull> ();
		rocket.AddComponent<bulldestroy> ();
		Resources.add ("rocket", rocket);
		GameObject shell = obj ("shell");
		shell.AddComponent<Rigidbody> ();
		shell.AddComponent<ConstantForce> ();
		shell.AddComponent<destroyshell> ();
		Resources.add ("shell", shell);

		GameObject body;
		if (map1) {
			GameObject girl = zombie<Enemyai, CapsuleCollider> ("Female_zombie_walk", player, out body);
			femalehealth girl_health = body.AddComponent<femalehealth> ();
			girl_health.female = body.GetComponent<Animation> ();
			girl_health.enmy = girl;
			girl.AddComponent<femalerespawn> ().female = body;
			Resources.add ("Female_zombie_walk", girl);
			GameObject boy = zombie<Enemyai, CapsuleCollider> ("boy_zombie_walk", player, out body);
			manhealth boy_health = body.AddComponent<manhealth> ();
			boy_health.manzombie = body.GetComponent<Animation> ();
			boy_health.enmy = boy;
			boy.AddComponent<manrespawn> ().man = body;
			Resources.add ("boy_zombie_walk", boy);
			GameObject fat = zombie<Enemyai, CapsuleCollider> ("fat_man", player, out body);
			fatHealth fat_health = body.AddComponent<fatHealth> ();
			fat_health.fatguy = body.GetComponent<Animation> ();
			fat_health.enmy = fat;
			fat.AddComponent<fatrespawn> ().fat = body;
			Resources.add ("fat_man", fat);
			GameObject fly = obj ("fly1", null, "Enemy");
			fly_ai_map1 fly_ai = fly.AddComponent<fly_ai_map1> ();
			fly_ai.target = player;
			fly_ai.enemy = fly.AddComponent<Animation> ();
			fly.AddComponent<CapsuleCollider> ();
			Resources.add ("fly1", fly);
		} else {
			GameObject girl = zombie<Ai_map2, MeshCollider> ("map_2_girl", player, out body);
			female_health_map2 girl_health = body.AddComponent<female_health_map2> ();
			girl_health.female = body.GetComponent<Animation> ();
			girl_health.enmy = girl;
			Resources.add ("map_2_girl", girl);
			GameObject boy = zombie<Ai_map2, MeshCollider> ("map2_boy", player, out body);
			boy_health_map2 boy_health = body.AddComponent<boy_health_map2> ();
			boy_health.manzombie = body.GetComponent<Animation> ();
			boy_health.enmy = boy;
			Resources.add ("map2_boy", boy);
			GameObject fat = zombie<Ai_map2, MeshCollider> ("map2_fat", player, out body);
			fat_health_map2 fat_health = body.AddComponent<fat_health_map2> ();
			fat_health.fatguy = body.GetComponent<Animation> ();
			fat_health.enmy = fat;
			Resources.add ("map2_fat", fat);
			GameObject fly = obj ("fly_zombi", null, "Enemy");
			fly_Ai fly_ai = fly.AddComponent<fly_Ai> ();
			fly_ai.target = player;
			fly_ai.enemy = fly.AddComponent<Animation> ();
			fly.AddComponent<CapsuleCollider> ();
			Resources.add ("fly_zombi", fly);
			GameObject boss = obj ("boss", null, "target");
			boss.AddComponent<NavMeshAgent> ();
			ai_map2_boy boss_ai = boss.AddComponent<ai_map2_boy> ();
			boss_ai.target = player;
			boss_ai.enemy = boss.AddComponent<Animation> ();
			boss.AddComponent<boss_health> ();
			boss.AddComponent<CapsuleCollider> ();
			Resources.add ("boss", boss);
		}
	}

	// Root: NavMeshAgent and the AI; body child: collider and Animation (the caller adds its health).
	static GameObject zombie<A, C> (string name, Transform player, out GameObject body) where A : Enemyai, new() where C : Collider, new()
	{
		GameObject root = obj (name);
		root.AddComponent<NavMeshAgent> ();
		A ai = root.AddComponent<A> ();
		ai.target = player;
		body = obj ("body", root, "target");
		body.AddComponent<C> ();
		ai.enemy = body.AddComponent<Animation> ();
		return root;
	}
}
