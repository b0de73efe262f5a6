/*
 * Level select screen for the map stored under "map". It hides lock images up to that map's stored
 * unlock count and shows the total coins. Each levelN button stores its level number under "Level"
 * and loads the "loading" scene only when that level's lock image is hidden. On entry it switches
 * the ForSound music from play-area music to menu music.
 */
using UnityEngine;
using UnityEngine.UI;

public class choose_Level : MonoBehaviour {
	public RawImage[] locks;
	public Text Total_score;
	void Start () 
	{
		GameObject go=GameObject.Find ("foresound");
		ForSound Script =go.GetComponent<ForSound>();
		Script.splash_Sound();
		Script.playarea_Sound_off();
		// The first level is always unlocked, whatever the stored count.
		locks [0].enabled = false ;

		if ( PlayerPrefs.GetInt("map")==1 ) 
		{
			int unlockedCount=PlayerPrefs.GetInt("check_lock_status1");
			// The loop bound is inclusive: a stored count of 2 hides locks 0, 1 and 2, so the
			// count must stay below the array length.
			for(int i=0;i<=unlockedCount;i++)
			{
				locks[i].enabled=false;
			}
		}else if ( PlayerPrefs.GetInt("map")==2 ) 
		{
			int unlockedCount=PlayerPrefs.GetInt("check_lock_status2");
			for(int i=0;i<=unlockedCount;i++)
			{
				locks[i].enabled=false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame from the stored coin total.
		Total_score.text=""+PlayerPrefs.GetInt("total_coin");
	}

	public void level1()
	{
		button_sound();
		// Level one skips the lock check and loads directly.
		PlayerPrefs.SetInt("Level",1);
		Application.LoadLevel("loading");
	}
	public void level2()
	{
		button_sound();
		// Level is stored before the lock check, so pressing a locked button still changes the
		// saved level number even though no scene loads.
		PlayerPrefs.SetInt("Level",2);
		// Both map branches test the same lock image; with any map value other than 1 or 2 nothing
		// loads.
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[1].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[1].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level3()
	{
		button_sound();
		// Level three depends on lock index 2; each levelN reads locks[N - 1].
		PlayerPrefs.SetInt("Level",3);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[2].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[2].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level4()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",4);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[3].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[3].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level5()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",5);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[4].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[4].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level6()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",6);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[5].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[5].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level7()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",7);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[6].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[6].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level8()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",8);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[7].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[7].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level9()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",9);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[8].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[8].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level10()
	{
		button_sound();
		// Level ten reads locks[9]; because level15 reads index 14, the array needs at least
		// fifteen entries.
		PlayerPrefs.SetInt("Level",10);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[9].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[9].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level11()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",11);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[10].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[10].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level12()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",12);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[11].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[11].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level13()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",13);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[12].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[12].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level14()
	{
		button_sound();
		PlayerPrefs.SetInt("Level",14);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[13].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[13].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void level15()
	{
		button_sound();
		// The highest level, checked against the last lock index used here.
		PlayerPrefs.SetInt("Level",15);
		if(PlayerPrefs.GetInt("map")==1)
		{
			if(!locks[14].enabled)
			{
				Application.LoadLevel("loading");
			}
		}else if ( PlayerPrefs.GetInt ("map") == 2 ) 
		{
			if(!locks[14].enabled)
			{
				Application.LoadLevel("loading");
			}
		}
	}
	public void back()
	{
		button_sound();
		// Returns to map choice without changing the stored map.
		Application.LoadLevel("choose_map");
	}
	public void button_sound()
	{
		GameObject go=GameObject.Find ("foresound");
		ForSound Script =go.GetComponent<ForSound>();
		Script.button_click();
	}
}
