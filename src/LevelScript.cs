/*
 * Runs a level each frame: it reads the level, kill target and rocket count from PlayerPrefs,
 * writes them to the UI, and checks for loss and for a win. A loss is seen when the object named
 * "Slider" drops to 0.01 or below. A win is seen when the static CurrentKill reaches the stored
 * kill target on levels 1 to 15 of map 1 or map 2. Either outcome pauses or blocks play, may
 * switch the music off through ForSound, and starts HighscoreTimer to count the score up on
 * screen. A win also raises the saved unlock level of that map.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;

public class LevelScript : MonoBehaviour {

    /// <summary>
    /// Static, so the count survives scene loads and is shared by every LevelScript. Start sets it
    /// back to 0 so a new level does not inherit kills.
    /// </summary>
    public static int CurrentKill = 0;
    /// <summary>
    /// Not set in the Inspector; Update reloads it from "Kill_Target" every frame.
    /// </summary>
    private int Level_Kill_Target;

    public Canvas Level_comp_canvas;
    public Canvas Level_fail_canvas;
    public Text level_tx;
    public Text level_complete_kill_tx;
    public Text level_fail_kill_tx;

    public Button change_gun;
    public Button fire_gun;

    public Text miss_comp_sc;
    public Text miss_fail_score;
    public Text rocket_Tx;

    /// <summary>
    /// Start sets this to true and GameWinn sets it to false; this class does not read it.
    /// </summary>
    public static bool stop_fire;
    public static bool stop_blood;

    void Start()
    {
        

        // Play begins with firing allowed.
        stop_fire = true;
        // A loss sets timeScale to 0, so a level started after that would stay frozen without this
        // reset.
        Time.timeScale = 1; 

	CurrentKill = 0;

        Level_comp_canvas.enabled = false;
        Level_fail_canvas.enabled = false;

        // The loss branch turns both buttons off, so a new level turns them back on here.
        change_gun.interactable = true;
        fire_gun.interactable = true;
    }

    void Update()
    {
        // The score is always 50 per kill, worked out again every frame. For example, 4 kills
        // store 200.
        PlayerPrefs.SetInt("level_wise_check_coin", CurrentKill * 50);

        // Only shows the saved rocket count; nothing in this class changes it.
        rocket_Tx.text = "" + PlayerPrefs.GetInt("total_Rocket");

        // PlayerPrefs.GetInt returns 0 for a missing key. An unset target is therefore met by the
        // very first frame, when CurrentKill is already 0.
        Level_Kill_Target = PlayerPrefs.GetInt("Kill_Target");

        level_tx.text = "" + PlayerPrefs.GetInt("Level");
        level_complete_kill_tx.text = "" + CurrentKill;
        level_fail_kill_tx.text = "" + CurrentKill;

        // Update writes the full score here every frame. HighscoreTimer also writes these texts
        // while it counts up.
        miss_comp_sc.text = "" + PlayerPrefs.GetInt("level_wise_check_coin");
        miss_fail_score.text = "" + PlayerPrefs.GetInt("level_wise_check_coin");

        GameObject slider;
        // Looked up by name every frame. An active object called "Slider" with a Slider component
        // must exist, or the next line throws.
        slider = GameObject.Find("Slider");

        // A value at or below 0.01 counts as empty, so a bar that stops just above zero still ends
        // the level.
        if (slider.GetComponent<Slider>().value <= 0.01f)
        {
            // Freezes time-scaled movement and physics. Update keeps running, so the win checks
            // below still run on this frame.
            Time.timeScale = 0;
            Level_fail_canvas.enabled = true;
            change_gun.interactable = false;
            fire_gun.interactable = false;
            // Filling the bar again stops this branch from running on the next frame. Without it,
            // the canvas, sound and coroutine would start again every frame.
            slider.GetComponent<Slider>().value = 1;

            // A value of 1 under "check_music" means music is on; only then is the "foresound"
            // object looked up, and it must hold a ForSound component.
            if (PlayerPrefs.GetInt("check_music") == 1)
            {
                GameObject soundObj = GameObject.Find("foresound");
                ForSound script = soundObj.GetComponent<ForSound>();
                script.playarea_Sound_off();
            }

			// Started by name, so the string must match the coroutine's method name exactly.
			StartCoroutine ("HighscoreTimer");


        }

        // Map 1 saves to "Level_completed" and "check_lock_status1"; map 2 below uses separate
        // keys, so the unlock levels of the two maps stay apart.
        if (PlayerPrefs.GetInt("map") == 1)
        {
            // Only levels 1 to 15 have a case. Any other value matches none, so on this map a win
            // is never detected for it.
            switch (PlayerPrefs.GetInt("Level"))
            {
                case 1:
                    // This holds on every frame after the target is reached, so these saves repeat
                    // each frame. GameWinn latches its one-time work through "calsatro".
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        // The level number is written and then read back. "check_lock_status1"
                        // only ever rises, so the saved value is the highest level won on map 1.
                        // For example, winning level 3 with a saved 5 keeps 5, and with a saved 2
                        // it stores 3.
                        PlayerPrefs.SetInt("Level_completed", 1);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                // Cases 2 to 14 repeat case 1 with their own level number; only the number saved
                // to "Level_completed" differs.
                case 2:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 2);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 3:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 3);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 4:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 4);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 5:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 5);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 6:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 6);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 7:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 7);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 8:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 8);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 9:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 9);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 10:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 10);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 11:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 11);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 12:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 12);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 13:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 13);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 14:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 14);
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;

                case 15:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed", 15);
                        // Only level 15 of map 1 writes this key, which marks the map as done;
                        // this class never reads it.
                        PlayerPrefs.SetInt("map_1_is_completed", 20);

                        // As in the other cases, the unlock level rises only when this level is
                        // higher than the saved one.
                        int completed = PlayerPrefs.GetInt("Level_completed");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status1");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status1", unlocked);
                        }
                    }
                    break;
            }
        }

      // Written as a separate if rather than an else, so both blocks are checked every frame. Only
      // the one matching the stored "map" value does anything.
      if(PlayerPrefs.GetInt("map") == 2)
      {
            switch (PlayerPrefs.GetInt("Level"))
            {
                // Same pattern as map 1, but the level is saved to "Level_completed_map_2" and the
                // unlock level to "check_lock_status2".
                case 1:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        // The unlock level of map 2 only rises. For example, winning level 7 with
                        // a saved 9 leaves 9.
                        PlayerPrefs.SetInt("Level_completed_map_2", 1);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 2:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 2);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 3:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 3);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 4:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 4);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 5:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 5);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 6:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 6);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 7:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 7);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 8:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 8);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 9:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 9);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 10:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 10);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 11:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 11);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 12:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 12);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 13:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 13);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                case 14:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 14);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;

                // Unlike level 15 of map 1, this case saves no extra map-completed key.
                case 15:
                    if (CurrentKill >= Level_Kill_Target)
                    {
                        GameWinn();
                        PlayerPrefs.SetInt("Level_completed_map_2", 15);
                        int completed = PlayerPrefs.GetInt("Level_completed_map_2");
                        int unlocked = PlayerPrefs.GetInt("check_lock_status2");
                        if (completed > unlocked)
                        {
                            unlocked = completed;
                            PlayerPrefs.SetInt("check_lock_status2", unlocked);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// "calsatro" works as a latch: at 0 the win runs once, then it is set to 100 so later frames
    /// skip it. Nothing in this class sets it back to 0, so it must be 0 when a level starts for a
    /// win to show.
    /// </summary>
    void GameWinn()
    {

        if(PlayerPrefs.GetInt("calsatro") == 0)
        {
            // The win turns firing off, the reverse of what Start set.
            stop_fire = false;
            // The complete canvas is shown after a delay rather than at once; that coroutine also
            // starts the score count.
            StartCoroutine("level_delay");
            // Set right after the coroutine starts, so later frames that still meet the target
            // start no second coroutine.
            PlayerPrefs.SetInt("calsatro", 100);
            // Same sound shut-off as in the loss branch, and it also needs the "foresound" object.
            if (PlayerPrefs.GetInt("check_music") == 1)
            {
                GameObject soundObj = GameObject.Find("foresound");
                ForSound script = soundObj.GetComponent<ForSound>();
                script.playarea_Sound_off();
            }
        }
    }

	/// <summary>
	/// WaitForSeconds counts scaled time, and only the loss branch sets timeScale to 0, so this 1.5
	/// s wait runs on a win.
	/// </summary>
	IEnumerator level_delay()
	{
	
		yield return new WaitForSeconds (1.5f);
		Level_comp_canvas.enabled = true;
		// The count starts only once the canvas is visible, so the player sees it climb from 0.
		StartCoroutine ("HighscoreTimer");
	}

    /// <summary>
    /// Nothing in this class calls it; the loss is handled inline in Update.
    /// </summary>
    void GameLost()
    {
    }
    /// <summary>
    /// Counts the score up in steps of 51 (the += 50 plus the loop's ++), waiting 0.01 s between
    /// steps, and then shows the exact total. For example, a score of 200 shows 0, 51, 102 and 153,
    /// then i reaches 204 and the loop ends, and the text is set to 200.
    /// </summary>
    IEnumerator HighscoreTimer()
    {
        // Read once when the coroutine starts, so kills after this point do not change the target
        // of the count.
        float MyScore = PlayerPrefs.GetInt("level_wise_check_coin");
        // With a score of 0 the body runs once, shows 0 and then ends.
        for (int i = 0; i <= (MyScore); i++)
        {
            yield return new WaitForSeconds(0.01f);
            miss_comp_sc.text = "" + i;
            miss_fail_score.text = "" + i;
            // Because of this extra step, the last value shown inside the loop is usually below
            // the score. The lines after the loop put the exact value back.
            i = i + 50;
        }

        // MyScore is a float, but it holds a whole number, so the text shows no decimal part.
        miss_comp_sc.text = "" + MyScore;
        miss_fail_score.text = "" + MyScore;
    }
}
