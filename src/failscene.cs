/*
 * Handles the retry and home buttons of the failed-level screen. Retry reads the saved
 * "currentlevel" number and maps levels 1 to 50 onto one of five scene names, MyLevel00 to
 * MyLevel04. It stores that name in StaticVariables._loadScene and opens LoadingScene, so the
 * gameplay scene is reached through that intermediate scene. Several levels share each scene, so
 * only the scene name is handed on, not the level number.
 */
using UnityEngine;

public class failscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The branches are tested top to bottom and the first equal value wins. A stored value of 0,
	/// which GetInt returns for a missing key, matches none, and so does any value above 50; in
	/// those cases the button loads nothing.
	/// </summary>
	public void Retry()
	{
		// GetInt is called again in every else-if rather than once, but nothing between the tests
		// writes the key, so every test sees the same number.
		if(PlayerPrefs.GetInt("currentlevel")==1)
		{
			Debug.Log("Level00" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 1 to 5 take the scenes in order, so level n here loads MyLevel0 followed by n
			// minus 1: level 1 gives MyLevel00 and level 5 gives MyLevel04.
			StaticVariables._loadScene="MyLevel00";
			// _loadScene is set before this call so it already holds the target when LoadingScene
			// starts; a static field keeps its value across the scene change.
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==2)
		{
			Debug.Log("Level01");
			// Level 2 loads MyLevel01, one of only eight levels that use it: 2, 10, 16, 30, 33,
			// 39, 45 and 47.
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");
		}
		else if(PlayerPrefs.GetInt("currentlevel")==3)
		{
			Debug.Log("level3");
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
		}
		else if(PlayerPrefs.GetInt("currentlevel")==4)
		{
			Debug.Log("level4" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==5)
		{
			Debug.Log("level5" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==6)
		{
			Debug.Log("level6" + PlayerPrefs.GetInt("currentLevel"));
			// From level 6 the five scenes repeat in no fixed cycle; level 6 goes back to
			// MyLevel00 rather than continuing the sequence.
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==7)
		{
			Debug.Log("level7" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 7 and 8 both load MyLevel02, so two consecutive levels can replay the same
			// scene.
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==8)
		{
			Debug.Log("level8" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==9)
		{
			Debug.Log("level9" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==10)
		{
			Debug.Log("level10" + PlayerPrefs.GetInt("currentLevel"));
			// Level 10 returns to MyLevel01 after levels 6 to 9 gave MyLevel00, MyLevel02,
			// MyLevel02 and MyLevel04.
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==11)
		{
			Debug.Log("level11" + PlayerPrefs.GetInt("currentLevel"));
			// MyLevel02 is the most shared target, loaded for twelve levels: 3, 7, 8, 11, 17, 22,
			// 25, 29, 32, 40, 44 and 48.
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==12)
		{
			Debug.Log("level12" + PlayerPrefs.GetInt("currentLevel"));
			// MyLevel00 serves eleven levels: 1, 6, 12, 15, 24, 26, 31, 34, 36, 38 and 46.
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==13)
		{
			Debug.Log("level13" + PlayerPrefs.GetInt("currentLevel"));
			// MyLevel04 serves ten levels: 5, 9, 13, 20, 23, 27, 35, 37, 42 and 50.
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==14)
		{
			Debug.Log("level14" + PlayerPrefs.GetInt("currentLevel"));
			// MyLevel03 serves nine levels: 4, 14, 18, 19, 21, 28, 41, 43 and 49; together with
			// the other four scenes that accounts for all fifty.
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==15)
		{
			Debug.Log("level15" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==16)
		{
			Debug.Log("level16" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==17)
		{
			Debug.Log("level17" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==18)
		{
			Debug.Log("level18" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==19)
		{
			Debug.Log("level19" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 18 and 19 both load MyLevel03; this is the only consecutive pair sharing a
			// scene besides 7 and 8.
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==20)
		{
			Debug.Log("level20" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==21)
		{
			Debug.Log("level21" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==22)
		{
			Debug.Log("level22" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==23)
		{
			Debug.Log("level23" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==24)
		{
			Debug.Log("level24" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==25)
		{
			Debug.Log("level25" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==26)
		{
			Debug.Log("level26" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 24 to 26 alternate MyLevel00, MyLevel02, MyLevel00, so a level's scene cannot
			// be worked out from its neighbours.
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==27)
		{
			Debug.Log("level27" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==28)
		{
			Debug.Log("level28" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 28 to 31 count down through the scenes: MyLevel03, MyLevel02, MyLevel01,
			// MyLevel00.
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==29)
		{
			Debug.Log("level29" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==30)
		{
			Debug.Log("level30" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==31)
		{
			Debug.Log("level31" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==32)
		{
			Debug.Log("level32" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==33)
		{
			Debug.Log("level33" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==34)
		{
			Debug.Log("level34" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==35)
		{
			Debug.Log("level35" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==36)
		{
			Debug.Log("level36" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==37)
		{
			Debug.Log("level37" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 34 to 38 alternate between MyLevel00 and MyLevel04, with level 37 landing on
			// MyLevel04.
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==38)
		{
			Debug.Log("level38" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==39)
		{
			Debug.Log("level39" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==40)
		{
			Debug.Log("level40" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==41)
		{
			Debug.Log("level41" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==42)
		{
			Debug.Log("level42" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 42 to 46 count down again, from MyLevel04 at level 42 to MyLevel00 at level
			// 46.
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==43)
		{
			Debug.Log("level43" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==44)
		{
			Debug.Log("level44" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==45)
		{
			Debug.Log("level45" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==46)
		{
			Debug.Log("level46" + PlayerPrefs.GetInt("currentLevel"));
			// Levels 46 to 50 run through the five scenes in ascending order, as levels 1 to 5 do,
			// with 46 giving MyLevel00 and 50 giving MyLevel04.
			StaticVariables._loadScene="MyLevel00";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==47)
		{
			Debug.Log("level47" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel01";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==48)
		{
			Debug.Log("level48" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel02";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==49)
		{
			Debug.Log("level49" + PlayerPrefs.GetInt("currentLevel"));
			StaticVariables._loadScene="MyLevel03";
			Application.LoadLevel("LoadingScene");
			
		}
		else if(PlayerPrefs.GetInt("currentlevel")==50)
		{
			Debug.Log("level50" + PlayerPrefs.GetInt("currentLevel"));
			// Level 50 is the last handled level. Each level's scene exists only as a literal in
			// its own branch, with no formula behind it.
			StaticVariables._loadScene="MyLevel04";
			Application.LoadLevel("LoadingScene");
			
		}
	}
	/// <summary>
	/// Home goes through the "Loading" scene with Loading.LevelToGo, not through LoadingScene
	/// and StaticVariables.
	/// </summary>
	public void Home()
	{
		
		// LevelToGo is assigned before LoadLevel so the Loading scene finds "Menu" once it starts;
		// it is a static field, so it survives the scene change.
		Loading.LevelToGo="Menu";
		Application.LoadLevel("Loading");
	}
}
