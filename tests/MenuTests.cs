using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void start_writes_the_first_run_defaults_and_plays_the_menu ()
	{
		// The constructor has already started the host, so these are the first-run values with no
		// command given.
		Assert.Equal ("splash1", Engine.scene);
		Assert.Equal (5000, PlayerPrefs.GetInt ("total_coin"));
		Assert.Equal (12f, PlayerPrefs.GetFloat ("set_frequence"));
		Assert.Equal (1, PlayerPrefs.GetInt ("check_sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("check_music"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GunUnLock0"));
		Assert.True (part<RawImage> ("sound_on").enabled);
		Assert.False (part<RawImage> ("sound_off").enabled);
		Assert.True (sound.menu_music.isPlaying);
		run ("splash1 Play");
		Assert.Equal ("choosegun1", Engine.scene);
	}

	[Fact]
	public void main_menu_buttons_toggle_sound_open_pages_and_exit ()
	{
		run ("splash1 sound_check");
		Assert.Equal (0, PlayerPrefs.GetInt ("check_sound"));
		Assert.False (part<RawImage> ("sound_on").enabled);
		Assert.True (part<RawImage> ("sound_off").enabled);
		run ("splash1 sound_check");
		Assert.Equal (1, PlayerPrefs.GetInt ("check_sound"));
		Assert.True (part<RawImage> ("sound_on").enabled);
		string pages = output ("splash1 Rate_us", "splash1 More_Games", "splash1 polly");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.zombishooter.zombibattlefieldshooterwar", pages);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Example+Studio", pages);
		Assert.Contains ("open http://games.example/privacy_policy.php", pages);
		// exit is the one command here that makes Host.command return false.
		Assert.False (Host.command ("splash1 exit"));
	}

	[Fact]
	public void exit_saves_the_settings_and_a_second_start_keeps_them ()
	{
		// Deleted before, so no earlier run's settings are read, and after, so later tests start
		// without the file.
		File.Delete ("PlayerPrefs.txt");
		PlayerPrefs.SetInt ("total_coin", 100);
		// The saved file and the second start both still show sound off, so the sound_check after
		// exit reaches neither.
		Console.SetIn (new StringReader ("splash1 sound_check\nsplash1 exit\nsplash1 sound_check\n"));
		Host.Main ();
		string[] saved = File.ReadAllLines ("PlayerPrefs.txt");
		File.Delete ("PlayerPrefs.txt");
		Assert.Contains ("check_sound=0", saved);
		Assert.Contains ("total_coin=100", saved);
		// No PlayerPrefs.DeleteAll here, unlike the constructor: the second start must find the
		// 100 coins and the sound setting from the first.
		Engine.reset ();
		Host.start ();
		Assert.Equal (100, PlayerPrefs.GetInt ("total_coin"));
		Assert.True (part<RawImage> ("sound_off").enabled);
	}

	[Fact]
	public void shop_opens_on_equipment_and_sells_a_rocket ()
	{
		run ("splash1 Play");
		Assert.False (part<Button> ("EquipBT").interactable);
		Assert.NotNull (GameObject.Find ("equipment"));
		Assert.Null (GameObject.Find ("medicalkit"));
		run ("choosegun1 rocket_1");
		// rocket_1 costs 200 (5000 - 4800), and the first run holds no rockets before it.
		Assert.Equal ("4800", part<Text> ("coins").text);
		Assert.Equal ("1", part<Text> ("rockets").text);
	}

	[Fact]
	public void shop_prices_and_too_few_coins ()
	{
		run ("splash1 Play");
		string[] buys = { "rocket_2", "rocket_3", "Air_1", "Air_2", "Air_3", "life_1", "life_2", "life_3" };
		int[] prices = { 400, 500, 1000, 1800, 2500, 300, 700, 1000 };
		string[] stocks = { "total_Rocket", "total_Rocket", "total_Air_Strike", "total_Air_Strike", "total_Air_Strike", "total_Medical_life", "total_Medical_life", "total_Medical_life" };
		int[] adds = { 2, 3, 1, 2, 3, 1, 2, 3 };
		// Each buy twice: at exactly its price it succeeds and leaves 0 coins; one coin short it
		// changes neither coins nor stock.
		for (int i = 0; i < buys.Length; i++) {
			PlayerPrefs.SetInt ("total_coin", prices [i]);
			int stock = PlayerPrefs.GetInt (stocks [i]);
			run ("choosegun1 " + buys [i]);
			Assert.Equal (0, PlayerPrefs.GetInt ("total_coin"));
			Assert.Equal (stock + adds [i], PlayerPrefs.GetInt (stocks [i]));
			PlayerPrefs.SetInt ("total_coin", prices [i] - 1);
			run ("choosegun1 " + buys [i]);
			Assert.Equal (prices [i] - 1, PlayerPrefs.GetInt ("total_coin"));
			Assert.Equal (stock + adds [i], PlayerPrefs.GetInt (stocks [i]));
		}
	}

	[Fact]
	public void shop_tabs_show_their_panel ()
	{
		run ("splash1 Play", "choosegun1 MedicalClick");
		Assert.NotNull (GameObject.Find ("medicalkit"));
		Assert.Null (GameObject.Find ("equipment"));
		run ("choosegun1 Rocket_Click");
		Assert.NotNull (GameObject.Find ("rocket_pur"));
		Assert.False (part<Button> ("RockBT").interactable);
		Assert.True (part<Button> ("EquipBT").interactable);
		run ("choosegun1 AirstrikeClick");
		Assert.NotNull (GameObject.Find ("airstrike"));
		Assert.Null (GameObject.Find ("rocket_pur"));
		run ("choosegun1 WeaponClick");
		Assert.Null (GameObject.Find ("airstrike"));
		Assert.True (part<RawImage> ("gun").enabled);
		Assert.False (part<Button> ("WeapBT").interactable);
		run ("choosegun1 LauncherClick");
		Assert.True (part<RawImage> ("launcher").enabled);
		Assert.False (part<RawImage> ("gun").enabled);
		run ("choosegun1 AirstrikeClick");
		Assert.False (part<RawImage> ("launcher").enabled);
		run ("choosegun1 EquipmentClick");
		Assert.NotNull (GameObject.Find ("equipment"));
		Assert.False (part<Button> ("EquipBT").interactable);
		Assert.False (part<RawImage> ("launcher").enabled);
	}

	[Fact]
	public void fire_rate_upgrade_rises_to_three_levels_and_shows_again ()
	{
		// With the first-run 5000 coins this press is refused and the level stays 0.
		run ("splash1 Play", "choosegun1 plus_machin_fire");
		Assert.Equal (0, PlayerPrefs.GetInt ("check_gun_fire"));
		PlayerPrefs.SetInt ("total_coin", 40000);
		// Level 1 adds one to the rate (12 to 13) and costs 10000 (40000 to 30000); the bar shows
		// a third.
		run ("choosegun1 plus_machin_fire");
		Assert.Equal (1, PlayerPrefs.GetInt ("check_gun_fire"));
		Assert.Equal (13f, PlayerPrefs.GetFloat ("set_frequence"));
		Assert.Equal (30000, PlayerPrefs.GetInt ("total_coin"));
		Assert.Equal (0.33f, part<Image> ("scale1").fillAmount, 4);
		Assert.Equal (1.6f, part<RawImage> ("Plusimage").rectTransform.pivot.x);
		// Four presses in all: three upgrades spend 30000 and bring the rate to 15; the level
		// stops at 3.
		run ("choosegun1 plus_machin_fire", "choosegun1 plus_machin_fire", "choosegun1 plus_machin_fire");
		Assert.Equal (3, PlayerPrefs.GetInt ("check_gun_fire"));
		Assert.Equal (15f, PlayerPrefs.GetFloat ("set_frequence"));
		Assert.Equal (10000, PlayerPrefs.GetInt ("total_coin"));
		run ("choosegun1 Back");
		Assert.Equal ("splash1", Engine.scene);
		run ("splash1 Play");
		// Reopened at level 3, the bar is full.
		Assert.Equal (1f, part<Image> ("scale1").fillAmount, 4);
		Assert.Equal (0.45f, part<RawImage> ("Plusimage").rectTransform.pivot.x);
		run ("choosegun1 Next");
		Assert.Equal ("choose_map", Engine.scene);
	}

	[Fact]
	public void map_select_stores_the_map ()
	{
		run ("splash1 Play", "choosegun1 Next");
		Assert.Equal ("5000", part<Text> ("coins").text);
		run ("level1 Level2");
		Assert.Equal (2, PlayerPrefs.GetInt ("map"));
		Assert.Equal ("choole_level", Engine.scene);
		run ("choose_Level back", "level1 Level1");
		Assert.Equal (1, PlayerPrefs.GetInt ("map"));
		run ("choose_Level back", "level1 Back");
		Assert.Equal ("choosegun1", Engine.scene);
	}

	[Fact]
	public void level_select_opens_unlocked_levels_only ()
	{
		// Status 2 opens levels 1 to 3: lock i shows only for i above 3.
		PlayerPrefs.SetInt ("check_lock_status1", 2);
		run ("splash1 Play", "choosegun1 Next", "level1 Level1");
		for (int i = 1; i <= 15; i++)
			Assert.Equal (i > 3, part<RawImage> ("lock" + i).enabled);
		// A locked level is still written to Level, but the scene does not change.
		run ("choose_Level level4");
		Assert.Equal (4, PlayerPrefs.GetInt ("Level"));
		Assert.Equal ("choole_level", Engine.scene);
		run ("choose_Level level3");
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
		Assert.Equal ("playarea1", Engine.scene);
	}

	[Fact]
	public void map_two_reads_its_own_unlocks_and_loads_its_own_scene ()
	{
		// Map 1's status does not count on map 2, which opens only its level 1 here.
		PlayerPrefs.SetInt ("check_lock_status1", 5);
		run ("splash1 Play", "choosegun1 Next", "level1 Level2");
		Assert.True (part<RawImage> ("lock2").enabled);
		run ("choose_Level level2");
		Assert.Equal ("choole_level", Engine.scene);
		run ("choose_Level level1");
		Assert.Equal ("playarea_2", Engine.scene);
	}
}
