/*
 * Spawns each level's enemies on one of two maps. Start reads the saved Level and map from
 * PlayerPrefs and resets per-level state, then calls one LevelN method. That method sets a spawn
 * target and a delay for each enemy type and starts the matching spawner coroutines by name. Each
 * spawner waits its delay, loads a prefab from Resources and places it at a random point inside an
 * area picked by the shared spawn_area counter, then stops itself once its count reaches its
 * target. next() stores the following level number and reruns Start. On map 2, levels 12 to 15
 * also start Boss, which polls the kill count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Unity calls Start once, but next() calls it again for each new level. Every field below
/// therefore outlives a level and must be reset by the LevelN methods before spawners reuse it.
/// </summary>
public class spawn_zombi : MonoBehaviour
{

    /// <summary>
    /// Copy of the saved Level value taken in Start; only Start's switch reads it.
    /// </summary>
    private int level;
    /// <summary>
    /// Seconds each girl spawner waits before every spawn. The 10 here holds only until a LevelN
    /// method overwrites it, and the map 1 and map 2 girl spawners read the same field.
    /// </summary>
    private float DelayOfGirl = 10f;
    /// <summary>
    /// Seconds between boy spawns, shared by boy_zombi and boy_zombi_map_2 and set by every level
    /// from 2 on.
    /// </summary>
    private float DelayOfBoy = 10f;
    /// <summary>
    /// Seconds between fat spawns, shared by both map versions and set by every level from 3 on.
    /// </summary>
    private float DelayOffat = 10f;
    /// <summary>
    /// Canvas for a won level; next() and Level2 hide it.
    /// </summary>
    public Canvas level_complete;


    /// <summary>
    /// Girls spawned so far and the limit for this level. Both girl spawners use the same pair.
    /// Each LevelN method zeroes the count before starting a spawner, because the count keeps its
    /// value across next() restarts.
    /// </summary>
    private int Generate_Girl_Count;
    private int Generate_Girl_Target;
    /// <summary>
    /// Boy count and limit, shared by both boy spawners and reset by each level that starts one.
    /// </summary>
    private int Generate_Boy_Count;
    private int Generate_Boy_Target;
    /// <summary>
    /// Fat count and limit, shared by both fat spawners and reset by each level that starts one.
    /// </summary>
    private int Generate_fat_Count;
    private int Generate_fat_Target;
    /// <summary>
    /// Flyer count and limit, shared by the map 1 and map 2 flyer spawners.
    /// </summary>
    private int Generate_fly_Count;
    private int Generate_fly_Target;

    /// <summary>
    /// Unlike the other delays this starts at 0. It only gets its 3 s value from a level that also
    /// starts a flyer spawner.
    /// </summary>
    private float DelayOffly;

    /// <summary>
    /// Prompt canvas. Every Start hides it, only Level4 shows it, and yes() or no() closes it.
    /// </summary>
    public Canvas enjoy_game;
    /// <summary>
    /// Rotating area index shared by every spawner coroutine. It starts at 0, so the first spawn
    /// advances it to area 1. Start never resets it, so a new level carries on from wherever the
    /// previous spawns left it.
    /// </summary>
    private int spawn_area;
    /// <summary>
    /// Prepares a level. It plays the area sound if music is on, tops up rocket and air strike
    /// stock, resets the UI and kill state, then picks the wave setup from the saved Level.
    /// </summary>
    private void Start()
    {

        if (PlayerPrefs.GetInt("check_music") == 1)
        {

            // GameObject.Find only finds an active object named foresound, and that object must
            // carry ForSound. playarea_S runs only when check_music is exactly 1.
            GameObject Foresound = GameObject.Find("foresound");
            ForSound MyForsound = Foresound.GetComponent<ForSound>();
            MyForsound.playarea_S();
        }
        // A saved stock of zero or less, including the 0 an unset key returns, is raised to 1, so
        // each level begins with at least one rocket. Any larger stock is kept.
        if (PlayerPrefs.GetInt("total_Rocket") <= 0)
        {
            PlayerPrefs.SetInt("total_Rocket", 1);
        }
        // The same floor of 1 applies to air strikes.
        if (PlayerPrefs.GetInt("total_Air_Strike") <= 0)
        {
            PlayerPrefs.SetInt("total_Air_Strike", 1);
        }

        // The prompt is hidden before the switch so that Level4, which runs below, can turn it
        // back on. Every other level leaves it hidden.
        enjoy_game.enabled = false;
        // The static LevelScript.stop_fire flag is set to true on every level start, restarts from
        // next() included.
        LevelScript.stop_fire = true;

        // The health bar is found by its object name Slider. Find returns only active objects, so
        // it must be active when Start runs.
        GameObject slider = GameObject.Find("Slider");
        Slider health = slider.GetComponent<Slider>();
        // The health slider is reset to full at each start, including the restarts made
        // by next().
        health.value = 1;


        // The calsatro preference is cleared to 0 on every level start.
        PlayerPrefs.SetInt("calsatro", 0);
        // The kill counter is zeroed before the spawners start, so Boss, which compares it with
        // Kill_Target, counts only this level's kills.
        LevelScript.CurrentKill = 0;
        // An unset Level key gives 0. A value of 0 or above 15 matches no case below, so no
        // spawner starts and Kill_Target keeps its previously saved value.
        level = PlayerPrefs.GetInt("Level");

        // Each case starts the spawners first and saves Kill_Target after. This order works
        // because every spawner and Boss waits at least one delay before acting, so Boss already
        // reads the new target.
        switch (level)
        {
            // Kill_Target equals the number of enemies the level spawns: level 1 spawns 24 girls
            // and needs 24 kills.
            case 1:
                Level1();
                PlayerPrefs.SetInt("Kill_Target", 24);
                break;
            case 2:
                Level2();
                PlayerPrefs.SetInt("Kill_Target", 30);
                break;
            // For level 3 the target is 20 girls + 10 boys + 6 fat = 36 on either map.
            case 3:
                Level3();
                PlayerPrefs.SetInt("Kill_Target", 36);
                break;
            case 4:
                Level4();
                PlayerPrefs.SetInt("Kill_Target", 42);
                break;
            case 5:
                Level5();

                PlayerPrefs.SetInt("Kill_Target", 48);
                break;
            case 6:
                Level6();
                PlayerPrefs.SetInt("Kill_Target", 54);
                break;
            case 7:
                Level7();
                PlayerPrefs.SetInt("Kill_Target", 60);
                break;
            case 8:
                Level8();
                PlayerPrefs.SetInt("Kill_Target", 66);
                break;
            case 9:
                Level9();
                PlayerPrefs.SetInt("Kill_Target", 72);
                break;
            case 10:
                Level10();
                PlayerPrefs.SetInt("Kill_Target", 78);
                break;
            case 11:
                Level11();
                PlayerPrefs.SetInt("Kill_Target", 84);
                break;
            case 12:
                Level12();
                PlayerPrefs.SetInt("Kill_Target", 90);
                break;
            // From level 13 the target steps by 10 instead of 6. Level 13 on map 1 spawns 20 + 35
            // + 30 + 15 = 100.
            case 13:
                Level13();
                PlayerPrefs.SetInt("Kill_Target", 100);
                break;
            case 14:
                Level14();
                PlayerPrefs.SetInt("Kill_Target", 110);
                break;
            case 15:
                Level15();
                PlayerPrefs.SetInt("Kill_Target", 120);
                break;

        }

    }
    /// <summary>
    /// Only girls spawn here, 24 of them, one per second. A map value of 1 selects the map 1
    /// spawner, and any other value selects the map 2 one.
    /// </summary>
    public void Level1()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 24;
            DelayOfGirl = 1f;
            StartCoroutine("girl_zombi");
        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 24;
            DelayOfGirl = 1f;
            StartCoroutine("girl_zombi_map_2");
        }




    }
    /// <summary>
    /// Adds boys to the girls on both maps: 25 girls every 2 s and 5 boys every 1.9 s. This is the
    /// only level method that hides level_complete itself.
    /// </summary>
    public void Level2()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {
            level_complete.enabled = false;
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 25;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            // The boy spawner runs alongside the girl spawner. Both advance the shared spawn_area,
            // so back-to-back spawns of the two types usually land in different areas.
            Generate_Boy_Count = 0;
            Generate_Boy_Target = 5;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");
        }
        else
        {
            level_complete.enabled = false;
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 25;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 5;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi_map_2");

        }

    }

    /// <summary>
    /// First level with fat enemies. Map 2 spaces them 3 s apart instead of 3.2 s; every other
    /// value is the same on both maps.
    /// </summary>
    public void Level3()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");


            Generate_Boy_Count = 0;
            Generate_Boy_Target = 10;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");


            Generate_fat_Count = 0;
            Generate_fat_Target = 6;
            DelayOffat = 3.2f;
            StartCoroutine("fat_zombi");


        }
        else
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");


            Generate_Boy_Count = 0;
            Generate_Boy_Target = 10;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi_map_2");


            Generate_fat_Count = 0;
            Generate_fat_Target = 6;
            DelayOffat = 3f;
            StartCoroutine("fat_zombi_map_2");


        }

    }

    /// <summary>
    /// Shows the enjoy_game prompt, then sets up the waves. Map 1 adds 2 flyers (18 + 12 + 10 + 2 =
    /// 42). Map 2 starts no flyer and reaches 42 with 20 girls instead of 18.
    /// </summary>
    public void Level4()
    {

        enjoy_game.enabled = true;
        if (PlayerPrefs.GetInt("map") == 1)
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 18;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 12;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 10;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 2;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");
        }

        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 12;
            DelayOfBoy = 2f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 10;
            DelayOffat = 3.5f;
            StartCoroutine("fat_zombi_map_2");


        }

    }

    /// <summary>
    /// From this level both maps start a flyer spawner. Map 2 uses longer boy and fat delays (3 s
    /// and 3.5 s) than map 1 (1.9 s and 2.9 s). Total: 16 + 18 + 10 + 4 = 48.
    /// </summary>
    public void Level5()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 16;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 18;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 10;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 4;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");
        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 16;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 18;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 10;
            DelayOffat = 3.5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 4;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
        }
    }
    /// <summary>
    /// Same delays as level 5 with more boys and fat enemies: 16 + 20 + 14 + 4 = 54.
    /// </summary>
    public void Level6()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 16;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 14;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 4;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");
        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 16;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 14;
            DelayOffat = 3.5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 4;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");

        }
    }
    /// <summary>
    /// Map 1 also uses the slower 3 s boy and 3.5 s fat delays here, so both maps match exactly: 14
    /// + 20 + 20 + 6 = 60.
    /// </summary>
    public void Level7()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 14;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");


            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi");


            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 3.5f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 6;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 14;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");


            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");


            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 3.5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 6;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");

        }
    }
    /// <summary>
    /// Map 1 goes back to 1.9 s and 2.9 s, while map 2 slows fat spawns to 4 s. Total: 20 + 20 + 18
    /// + 8 = 66.
    /// </summary>
    public void Level8()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 18;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 8;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {


            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 18;
            DelayOffat = 4f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 8;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");

        }
    }

    /// <summary>
    /// Level 9 adds 2 fat enemies and 4 flyers to level 8's counts: 20 + 20 + 20 + 12 = 72.
    /// </summary>
    public void Level9()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 12;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 4f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 12;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");

        }

    }

    /// <summary>
    /// Only the flyer count grows from level 9: 20 + 20 + 20 + 18 = 78.
    /// </summary>
    public void Level10()
    {

        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 18;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }

        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 4f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 18;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
        }

    }
    /// <summary>
    /// On map 2, girls slow to 3 s and fat enemies to 5 s. Total: 28 + 20 + 20 + 16 = 84.
    /// </summary>
    public void Level11()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 28;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 16;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 28;
            DelayOfGirl = 3f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 20;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 20;
            DelayOffat = 5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 16;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");

        }
    }
    /// <summary>
    /// First level with Boss, on map 2 only. Map 2 spawns 20 + 30 + 29 + 10 = 89 regular enemies,
    /// one fat fewer than map 1's 90, and Boss adds one more spawn to match the Kill_Target of 90.
    /// </summary>
    public void Level12()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 30;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 30;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 10;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 3f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 30;
            DelayOfBoy = 4f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 29;
            DelayOffat = 5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 10;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
            // Boss starts after the regular spawners and runs on its own 2 s polling cycle.
            StartCoroutine("Boss");
        }

    }
    /// <summary>
    /// Same pattern as level 12. Map 1 spawns 20 + 35 + 30 + 15 = 100. Map 2 spawns 99, with one
    /// fewer fat, plus the boss.
    /// </summary>
    public void Level13()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 35;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 30;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 15;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 20;
            DelayOfGirl = 3f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 35;
            DelayOfBoy = 4f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 29;
            DelayOffat = 5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 15;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
            // Boss spawns once kills reach 100 - 10 = 90.
            StartCoroutine("Boss");
        }

    }
    /// <summary>
    /// Map 1 spawns 25 + 35 + 35 + 15 = 110. Map 2 spawns 109 plus the boss, and uses a 5 s boy
    /// delay.
    /// </summary>
    public void Level14()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 25;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 35;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 35;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 15;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 25;
            DelayOfGirl = 3f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 35;
            DelayOfBoy = 5f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 34;
            DelayOffat = 5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 15;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
            StartCoroutine("Boss");
        }

    }
    /// <summary>
    /// Last level. Map 1 spawns 30 + 30 + 40 + 20 = 120. Map 2 spawns 119 plus the boss.
    /// </summary>
    public void Level15()
    {
        if (PlayerPrefs.GetInt("map") == 1)
        {

            Generate_Girl_Count = 0;
            Generate_Girl_Target = 30;
            DelayOfGirl = 2f;
            StartCoroutine("girl_zombi");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 30;
            DelayOfBoy = 1.9f;
            StartCoroutine("boy_zombi");



            Generate_fat_Count = 0;
            Generate_fat_Target = 40;
            DelayOffat = 2.9f;
            StartCoroutine("fat_zombi");


            Generate_fly_Count = 0;
            Generate_fly_Target = 20;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_1");

        }
        else
        {
            Generate_Girl_Count = 0;
            Generate_Girl_Target = 30;
            DelayOfGirl = 3f;
            StartCoroutine("girl_zombi_map_2");



            Generate_Boy_Count = 0;
            Generate_Boy_Target = 30;
            DelayOfBoy = 3f;
            StartCoroutine("boy_zombi_map_2");



            Generate_fat_Count = 0;
            Generate_fat_Target = 39;
            DelayOffat = 5f;
            StartCoroutine("fat_zombi_map_2");


            Generate_fly_Count = 0;
            Generate_fly_Target = 20;
            DelayOffly = 3f;
            StartCoroutine("flying_zombi_map_2");
            StartCoroutine("Boss");
        }

    }
    /// <summary>
    /// Moves on after a win. It reads the completed level saved for the current map, stores that
    /// number plus one as Level (15 wraps to 1), hides level_complete and reruns Start, which loads
    /// the waves for the new Level.
    /// </summary>
    public void next()
    {
        // Map 1 reads the Level_completed key. An unset key (0) or a value above 15 matches no
        // case, so nothing changes.
        if (PlayerPrefs.GetInt("map") == 1)
        {

            // For example, a saved Level_completed of 4 sets Level to 5, and Start then runs
            // Level5.
            switch (PlayerPrefs.GetInt("Level_completed"))
            {
                case 1:
                    PlayerPrefs.SetInt("Level", 2);
                    level_complete.enabled = false;
                    Debug.Log("game winn_level canvas off1");
                    Start();
                    break;
                case 2:
                    PlayerPrefs.SetInt("Level", 3);
                    level_complete.enabled = false;
                    Debug.Log("game winn_level canvas off2");
                    Start();
                    break;
                case 3:
                    PlayerPrefs.SetInt("Level", 4);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 4:
                    PlayerPrefs.SetInt("Level", 5);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 5:
                    PlayerPrefs.SetInt("Level", 6);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 6:
                    PlayerPrefs.SetInt("Level", 7);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 7:
                    PlayerPrefs.SetInt("Level", 8);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 8:
                    PlayerPrefs.SetInt("Level", 9);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 9:
                    PlayerPrefs.SetInt("Level", 10);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 10:
                    PlayerPrefs.SetInt("Level", 11);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 11:
                    PlayerPrefs.SetInt("Level", 12);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 12:
                    PlayerPrefs.SetInt("Level", 13);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 13:
                    PlayerPrefs.SetInt("Level", 14);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 14:
                    PlayerPrefs.SetInt("Level", 15);
                    level_complete.enabled = false;
                    Start();
                    break;

                // After the last level the cycle wraps back to level 1.
                case 15:
                    PlayerPrefs.SetInt("Level", 1);
                    level_complete.enabled = false;
                    Start();
                    break;
            }

        }
        // Map 2 keeps its own record under a separate key, so progress on one map does not move
        // the other. The LevelN methods treat any map value other than 1 as map 2, but next() acts
        // only for exactly 1 or 2.
        if (PlayerPrefs.GetInt("map") == 2)
        {


            switch (PlayerPrefs.GetInt("Level_completed_map_2"))
            {


                case 1:
                    PlayerPrefs.SetInt("Level", 2);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 2:
                    PlayerPrefs.SetInt("Level", 3);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 3:
                    PlayerPrefs.SetInt("Level", 4);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 4:
                    PlayerPrefs.SetInt("Level", 5);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 5:
                    PlayerPrefs.SetInt("Level", 6);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 6:
                    PlayerPrefs.SetInt("Level", 7);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 7:
                    PlayerPrefs.SetInt("Level", 8);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 8:
                    PlayerPrefs.SetInt("Level", 9);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 9:
                    PlayerPrefs.SetInt("Level", 10);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 10:
                    PlayerPrefs.SetInt("Level", 11);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 11:
                    PlayerPrefs.SetInt("Level", 12);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 12:
                    PlayerPrefs.SetInt("Level", 13);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 13:
                    PlayerPrefs.SetInt("Level", 14);
                    level_complete.enabled = false;
                    Start();
                    break;
                case 14:
                    PlayerPrefs.SetInt("Level", 15);
                    level_complete.enabled = false;
                    Start();
                    break;

                case 15:
                    PlayerPrefs.SetInt("Level", 1);
                    level_complete.enabled = false;
                    Start();
                    break;
            }

        }
    }




    //////map1
    IEnumerator fat_zombi()
    {

        // Spawns one fat enemy every DelayOffat seconds. The wait comes first, so the first one
        // appears a full delay after the level starts.
        while (true)
        {

            yield return new WaitForSeconds(DelayOffat);
            // The count rises before the spawn, so the check at the bottom stops right after the
            // last spawn. With a target of 6, the sixth pass spawns and then stops.
            Generate_fat_Count += 1;
            // spawn_area is shared by every spawner coroutine, so the spawn point follows whichever
            // spawner ran last, not this enemy type's own previous spawn. Map 1 ground spawners
            // wrap at 3, but the map 1 flyer wraps at 4. A value of 4 left by the flyer is
            // therefore pushed past 3 here and reset to 1.
            spawn_area = spawn_area + 1;
            if (spawn_area > 3)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                // All map 1 ground enemies spawn at the same height, -34.62. Only x and z are
                // randomised, inside one of three rectangular areas chosen by spawn_area.
                Vector3 CurrentPos = new Vector3(Random.Range(18f, -18f), -34.62f, Random.Range(33f, -33f));
                Instantiate(Resources.Load("fat_man"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                // Areas 2 and 3 mirror each other in x (-100 to -65 and 60 to 100) over the same z
                // band of -78 to -40.
                Vector3 CurrentPos = new Vector3(Random.Range(-65f, -100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("fat_man"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(60f, 100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("fat_man"), CurrentPos, Quaternion.identity);
            }


            if (Generate_fat_Count >= Generate_fat_Target)
            {
                // StopCoroutine with a name stops only coroutines started with that same name,
                // which is why every LevelN method starts spawners by string. Called from inside,
                // it ends this loop at its next yield, so no further spawn follows.
                StopCoroutine("fat_zombi");
            }

        }
    }
    IEnumerator boy_zombi()
    {

        // Same flow as fat_zombi, using the boy prefab and DelayOfBoy, and cycling the shared
        // spawn_area through areas 1 to 3.
        while (true)
        {

            // DelayOfBoy is read on every pass, so a later LevelN call that changes it also
            // changes this spawner's pace while it is still running.
            yield return new WaitForSeconds(DelayOfBoy);
            Generate_Boy_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 3)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(18f, -18f), -34.62f, Random.Range(33f, -33f));
                Instantiate(Resources.Load("boy_zombie_walk"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-65f, -100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("boy_zombie_walk"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(60f, 100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("boy_zombie_walk"), CurrentPos, Quaternion.identity);
            }


            // With level 2's target of 5, spawning stops after the fifth boy.
            if (Generate_Boy_Count >= Generate_Boy_Target)
            {
                StopCoroutine("boy_zombi");
            }

        }
    }
    IEnumerator girl_zombi()
    {

        // Same flow as fat_zombi, using the female prefab and DelayOfGirl.
        while (true)
        {

            yield return new WaitForSeconds(DelayOfGirl);
            Generate_Girl_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 3)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(18f, -18f), -34.62f, Random.Range(33f, -33f));
                Instantiate(Resources.Load("Female_zombie_walk"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-65f, -100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("Female_zombie_walk"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(60f, 100f), -34.62f, Random.Range(-78f, -40f));
                Instantiate(Resources.Load("Female_zombie_walk"), CurrentPos, Quaternion.identity);
            }


            // With level 1's target of 24, the loop spawns 24 girls about one second apart and
            // then stops.
            if (Generate_Girl_Count >= Generate_Girl_Target)
            {
                StopCoroutine("girl_zombi");
            }

        }
    }
    ///map_2
    IEnumerator girl_zombi_map_2()
    {

        // Map 2 girl spawner. It follows the same wait, count and stop pattern as the map 1
        // spawners, but uses four small areas at floor height -5.2.
        while (true)
        {

            yield return new WaitForSeconds(DelayOfGirl);
            Generate_Girl_Count += 1;
            spawn_area = spawn_area + 1;
            // Map 2 spawners cycle spawn_area through four areas, one more than map 1. This uses
            // the same shared counter as the other spawners.
            if (spawn_area > 4)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                // Area 1 covers x 3 to 6 and z -9 to -5. Every map 2 ground spawn shares the -5.2
                // height, and only x and z vary.
                Vector3 CurrentPos = new Vector3(Random.Range(3f, 6f), -5.2f, Random.Range(-5f, -9f));
                Instantiate(Resources.Load("map_2_girl"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(2f, -1f), -5.2f, Random.Range(3.5f, 7));
                Instantiate(Resources.Load("map_2_girl"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 3)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(15f, 17f), -5.2f, Random.Range(5, 6.2f));
                Instantiate(Resources.Load("map_2_girl"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(16f, 20f), -5.2f, Random.Range(11f, 15f));
                Instantiate(Resources.Load("map_2_girl"), CurrentPos, Quaternion.identity);
            }


            // The stop name must match the name the LevelN methods start it with,
            // girl_zombi_map_2.
            if (Generate_Girl_Count >= Generate_Girl_Target)
            {
                StopCoroutine("girl_zombi_map_2");
            }

        }
    }
    IEnumerator boy_zombi_map_2()
    {

        // Map 2 boy spawner, using the same four areas and shared spawn_area as the map 2 girl
        // spawner.
        while (true)
        {

            yield return new WaitForSeconds(DelayOfBoy);
            Generate_Boy_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 4)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(3f, 6f), -5.2f, Random.Range(-5f, -9f));
                Instantiate(Resources.Load("map2_boy"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(2f, -1f), -5.2f, Random.Range(3.5f, 7));
                Instantiate(Resources.Load("map2_boy"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 3)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(15f, 17f), -5.2f, Random.Range(5, 6.2f));
                Instantiate(Resources.Load("map2_boy"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(16f, 20f), -5.2f, Random.Range(11f, 15f));
                Instantiate(Resources.Load("map2_boy"), CurrentPos, Quaternion.identity);
            }


            // On map 2 at level 15, for example, 30 boys spawn 3 s apart, so this spawner runs
            // about 90 seconds.
            if (Generate_Boy_Count >= Generate_Boy_Target)
            {
                StopCoroutine("boy_zombi_map_2");
            }

        }
    }
    IEnumerator fat_zombi_map_2()
    {

        // Map 2 fat spawner, with the same four areas and stop rule as the other map 2 spawners.
        while (true)
        {

            yield return new WaitForSeconds(DelayOffat);
            Generate_fat_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 4)
            {
                spawn_area = 1;
            }
            if (spawn_area == 1)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(3f, 6f), -5.2f, Random.Range(-5f, -9f));
                Instantiate(Resources.Load("map2_fat"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(2f, -1f), -5.2f, Random.Range(3.5f, 7));
                Instantiate(Resources.Load("map2_fat"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 3)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(15f, 17f), -5.2f, Random.Range(5, 6.2f));
                Instantiate(Resources.Load("map2_fat"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(16f, 20f), -5.2f, Random.Range(11f, 15f));
                Instantiate(Resources.Load("map2_fat"), CurrentPos, Quaternion.identity);
            }


            // Stops after the target count; at level 12 on map 2 that is 29.
            if (Generate_fat_Count >= Generate_fat_Target)
            {
                StopCoroutine("fat_zombi_map_2");
            }

        }
    }

    IEnumerator Boss()
    {
        // Checks the kill count every 2 seconds and spawns one boss at the fixed point (-18, -4,
        // 23) once kills reach Kill_Target minus 10. For level 12 that is 90 - 10 = 80 kills.
        while (true)
        {

            yield return new WaitForSeconds(2f);
            // Kill_Target and CurrentKill are read fresh on every pass, so the target Start saves
            // after the LevelN call is already in place by the first check.
            if (LevelScript.CurrentKill >= PlayerPrefs.GetInt("Kill_Target") - 10)
            {

                Vector3 CurrentPos = new Vector3(-18, -4f, 23);
                Instantiate(Resources.Load("boss"), CurrentPos, Quaternion.identity);
                // Stopping right after the spawn limits Boss to a single boss per start.
                StopCoroutine("Boss");
            }
        }
    }

    /// <summary>
    /// The map 2 flyer uses its own counter and delay but shares spawn_area with the ground
    /// spawners.
    /// </summary>
    IEnumerator flying_zombi_map_2()
    {

        while (true)
        {
            // The first flyer waits a full DelayOffly, which is 3 s in every level that starts
            // this spawner.
            yield return new WaitForSeconds(DelayOffly);
            Generate_fly_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 4)
            {
                spawn_area = 1;


            }
            if (spawn_area == 1)
            {
                // Map 2 flyers appear at height 1, above the -5.2 floor, in four areas. Area 1
                // covers x -8 to -6 and z 15 to 19.
                Vector3 CurrentPos = new Vector3(Random.Range(-6f, -8f), 1f, Random.Range(15f, 19f));
                Instantiate(Resources.Load("fly_zombi"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(24f, 26f), 1f, Random.Range(25f, 28f));
                Instantiate(Resources.Load("fly_zombi"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 3)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(19f, 21f), 1f, Random.Range(25f, 28f));
                Instantiate(Resources.Load("fly_zombi"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-17f, -20f), 1f, Random.Range(10f, 13f));
                Instantiate(Resources.Load("fly_zombi"), CurrentPos, Quaternion.identity);
            }


            // Stops once the flyer target is reached, for example 10 flyers at level 12.
            if (Generate_fly_Count >= Generate_fly_Target)
            {
                StopCoroutine("flying_zombi_map_2");
            }

        }

    }


    IEnumerator flying_zombi_map_1()
    {

        // Map 1 flyer spawner, started from level 4 on. It places the fly1 prefab at height 27,
        // well above the ground spawn height of -34.62.
        while (true)
        {
            yield return new WaitForSeconds(DelayOffly);
            Generate_fly_Count += 1;
            spawn_area = spawn_area + 1;
            if (spawn_area > 4)
            {
                spawn_area = 1;


            }
            if (spawn_area == 1)
            {
                // On map 1 all four spawn_area branches use the same area, so the rotation has no
                // effect on where the flyer appears. It still advances the shared counter the
                // other spawners read.
                Vector3 CurrentPos = new Vector3(Random.Range(-37f, 75f), 27f, Random.Range(100f, 114f));
                Instantiate(Resources.Load("fly1"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 2)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-37f, 75f), 27f, Random.Range(100f, 114f));
                Instantiate(Resources.Load("fly1"), CurrentPos, Quaternion.identity);
            }
            else if (spawn_area == 3)
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-37f, 75f), 27f, Random.Range(100f, 114f));
                Instantiate(Resources.Load("fly1"), CurrentPos, Quaternion.identity);
            }
            else
            {
                Vector3 CurrentPos = new Vector3(Random.Range(-37f, 75f), 27f, Random.Range(100f, 114f));
                Instantiate(Resources.Load("fly1"), CurrentPos, Quaternion.identity);
            }


            // Stops once the flyer target is reached, for example 2 flyers at level 4.
            if (Generate_fly_Count >= Generate_fly_Target)
            {
                StopCoroutine("flying_zombi_map_1");
            }

        }

    }
    /// <summary>
    /// Button handler that opens an external store page through Application.OpenURL and then closes
    /// the prompt.
    /// </summary>
    public void yes()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        enjoy_game.enabled = false;
    }
    /// <summary>
    /// Button handler that only closes the prompt. Nothing is saved, so Level4 shows it again the
    /// next time it runs.
    /// </summary>
    public void no()
    {

        enjoy_game.enabled = false;
    }

}
