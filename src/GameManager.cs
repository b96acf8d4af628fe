/*
 * Runs one level of play: it sets the kill target for the level stored under "currentlevel",
 * counts finished targets against it, and on reaching the target pays out score, bonus and cash
 * and moves to the "Win" scene. Start must run first, because it fills LevelTarget, CurrentLevel
 * and the music sources that Update, FinishLevel and LevelHasFailed use. Update polls the static
 * TargetsFinished counter each frame, and on a win FinishLevel is scheduled one second later, then
 * calls LevelCompleteUI before loading the scene. Progress and scores live in PlayerPrefs and in
 * StaticVariables, so other scenes see what this class writes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static handle to the active instance, so other code can reach it without a scene lookup.
	/// </summary>
	public static GameManager _gameManagerScript;
		public int LevelTarget;
		public int CurrentLevel;
		public int Bonus;
		public int _levelFailMusicPlay;
		/// <summary>
		/// These statics outlive the scene and carry across scene loads, which is why Start resets
		/// TargetsFinished and LevelCompleted on every load.
		/// </summary>
		public static int TargetsFinished;
		public static int _killnumber;
		public static bool LevelCompleted;

		public GUIText ScoreHUD;
		public Text CounterText;
		public GUITexture CongratsBoard;
		public GameObject WishBoard;
		public GameObject Controlls;
		public GameObject gameHUD;
		public static int TargetRef;

		public static int _prevTask;

		public UIparent _LevelWinPage;
		public UIparent _GameWinPage;
		public GUIText ScoreText;
		public GUIText TotalScore;
		public GUIText BonusScore;

		public AudioSource _peopleScream;
		public AudioSource _levelFailMusic;
		public AudioSource _winMusic;

		public bool checkAdd;
 	/// <summary>
 	/// Reference page size that GuiTextureSizer scales against; a texture sized for this page fills
 	/// the same fraction of any screen.
 	/// </summary>
 	private float buildTexPageWidth =1280 ;
	private float buildTexPageHeight = 800;


	void OnEnable()
	{
		// The first enabled instance claims the static handle, and later instances leave it alone.
		if (_gameManagerScript == null) {
			_gameManagerScript = this;		
	}
		
}


	void OnDisable()
	{
		// Clears the handle on disable so it never points at a disabled or destroyed manager.
		if (_gameManagerScript != null) {

			_gameManagerScript = null;
		}
	}

	# region Init
void Start () 
{
	/*Initialisations*/
	PlayerPrefs.SetInt("health", 3);
			// Each scene load starts with no finished targets, no ad fired and no fail music
			// played.
			TargetsFinished = 0;
			checkAdd = false;
			_levelFailMusicPlay = 0;

			// Each tag must be on an object in the scene, or FindGameObjectWithTag returns null
			// and the GetComponent call throws.
			_levelFailMusic = (GameObject.FindGameObjectWithTag("LevelFailMusic")).GetComponent<AudioSource> ();
			_winMusic = (GameObject.FindGameObjectWithTag("WinMusic")).GetComponent<AudioSource> ();

			// Saves the old task value before the branch below overwrites it.
			_prevTask = StaticVariables._presentKillTask;

			// A fresh attempt recomputes the kill task and raises the limit counter; a retry only
			// reloads LevelTarget and leaves the StaticVariables values as they were.
			if(StaticVariables._retryMission==false)
		       {
				StaticVariables._presentKillTask=getCurrentLevelTarget();
			   LevelTarget = getCurrentLevelTarget();
				// Raises the counter by one per fresh level, stopping at 15.
				if (StaticVariables._limitInc < 15) {
				StaticVariables._limitInc = StaticVariables._limitInc+1;
				}
			_killnumber =LevelTarget;
			StaticVariables._presentKillTask=getCurrentLevelTarget();
		
			}
			else{
				LevelTarget =getCurrentLevelTarget();
			}
			TargetRef = LevelTarget;
			// Resets the time scale to normal in case an earlier scene left time paused.
			Time.timeScale=1f;
			TargetsFinished=0;
			LevelCompleted = false;
			AssignCurrentLevel ();
			Controlls = GameObject.Find ("Controlls");
			CongratsBoard.transform.position=new Vector3(0.32f,0.15f,0);

		print ("calling add in INGAME");
	}


	/// <summary>
	/// Maps the saved level number to the number of targets needed, using a fixed table for levels
	/// 1 to 50. For example, level 13 gives 10 and level 16 gives 17. Any level outside 1 to 50,
	/// including 0 when the key is not yet saved, keeps the default of 2.
	/// </summary>
	int getCurrentLevelTarget()
	{
		int currentLevel=PlayerPrefs.GetInt("currentlevel");
		Debug.Log ("current level... %d"+currentLevel);
		int target = 2;
		if (currentLevel == 1) {
			target = 2;	
		}
		if (currentLevel == 2) {
			target = 3;	
		}
		if (currentLevel == 3) {
			target = 4;	
		}
		if (currentLevel == 4) {
			target = 5;	
		}
		if (currentLevel == 5) {
			target = 6;	
		}
		if (currentLevel == 6) {
			target = 7;	
		}
		if (currentLevel == 7) {
			target = 8;	
		}
		if (currentLevel == 8) {
			target = 9;	
		}
		if (currentLevel == 9) {
			target = 10;	
		}
		if (currentLevel == 10) {
			target = 11;	
		}
		if (currentLevel == 11) {
			target = 12;	
		}
		if (currentLevel == 12) {
			target = 13;	
		}
		// The table does not rise steadily from here on: level 12 needs 13, but level 13 needs
		// only 10.
		if (currentLevel == 13) {
			target = 10;	
		}
		if (currentLevel == 14) {
			target = 11;	
		}
		if (currentLevel == 15) {
			target = 14;	
		}
		if (currentLevel == 16) {
			target = 17;	
		}
		if (currentLevel == 17) {
			target = 14;	
		}
		if (currentLevel == 18) {
			target = 13;	
		}
		if (currentLevel == 19) {
			target = 12;	
		}
		if (currentLevel == 20) {
			target = 14;	
		}
		if (currentLevel == 21) {
			target = 15;	
		}
		if (currentLevel == 22) {
			target = 12;	
		}
		if (currentLevel == 23) {
			target = 16;	
		}
		if (currentLevel == 24) {
			target = 15;	
		}
		if (currentLevel == 25) {
			target = 15;	
		}
		if (currentLevel == 26) {
			target = 15;	
		}
		if (currentLevel == 27) {
			target = 16;	
		}
		if (currentLevel == 28) {
			target = 14;	
		}
		if (currentLevel == 29) {
			target = 13;	
		}
		if (currentLevel == 30) {
			target = 12;	
		}
		if (currentLevel == 31) {
			target = 14;	
		}
		if (currentLevel == 32) {
			target = 17;	
		}
		if (currentLevel == 33) {
			target = 19;	
		}
		if (currentLevel == 34) {
			target = 16;	
		}
		if (currentLevel == 35) {
			target = 17;	
		}
		if (currentLevel == 36) {
			target = 14;	
		}
		if (currentLevel == 37) {
			target = 15;	
		}
		if (currentLevel == 38) {
			target = 20;	
		}
		if (currentLevel == 39) {
			target = 21;	
		}
		if (currentLevel == 40) {
			target = 22;	
		}
		if (currentLevel == 41) {
			target = 24;	
		}
		if (currentLevel == 42) {
			target = 25;	
		}
		if (currentLevel == 43) {
			target = 23;	
		}
		if (currentLevel == 44) {
			target = 21;	
		}
		if (currentLevel == 45) {
			target = 18;	
		}
		if (currentLevel == 46) {
			target = 19;	
		}
		if (currentLevel == 47) {
			target = 26;	
		}
		if (currentLevel == 48) {
			target = 28;	
		}
		if (currentLevel == 49) {
			target = 29;	
		}
		if (currentLevel == 50) {
			target = 30;	
		}
		Debug.Log ("target   "+target);
		return target;

	}
#endregion Init
		#region Update
	/// <summary>
	/// Refreshes the score HUD from PlayerPrefs each frame, then checks for a win, which needs
	/// enough targets finished and no failure from TimeManager.
	/// </summary>
	void Update () 
	{
		ScoreHUD.text = (PlayerPrefs.GetInt ("LevelScore")).ToString ();
		// LevelCompleted is set once the target is met, so FinishLevel is scheduled only once.
		if (TargetsFinished >= LevelTarget && !TimeManager.LevelFailed && !LevelCompleted) {
			Debug.Log ("win...");	
			if (!_winMusic.isPlaying) {
				_winMusic.Play ();		
			}
			// The one-second delay lets the win music start before FinishLevel switches scenes.
			Invoke ("FinishLevel", 1f);
			LevelCompleted = true;
			Debug.Log ("Level Complete");
			}

		InputActions ();
		}
#endregion Update
		#region Input Actions
		void InputActions()
		{
		}
		#endregion Input Actions

		#region Assign Level
		/// <summary>
		/// Copies the saved level into StaticVariables and records the level after it as the next
		/// one.
		/// </summary>
		void AssignCurrentLevel()
		{
			CurrentLevel = PlayerPrefs.GetInt ("currentlevel");
			StaticVariables._currentLevel = CurrentLevel;
			StaticVariables._nextLevel = CurrentLevel + 1;
			Debug.Log ("Curr Level Is _" + CurrentLevel);
		}
		#endregion Assign Level
		#region Level End
		/// <summary>
		/// Hides the controls, raises the unlock mark, fills the win page and then loads the "Win"
		/// scene. The order matters, because LevelCompleteUI writes to PlayerPrefs before the scene
		/// changes.
		/// </summary>
		void FinishLevel()
		{
			Controlls.gameObject.SetActive (false);
			// The unlock mark only goes up. Finishing level 3 when 5 is already stored leaves it
			// at 5.
			if (CurrentLevel + 1 > PlayerPrefs.GetInt (SharkGameEnum._islandUnlocked)) {
				PlayerPrefs.SetInt (SharkGameEnum._islandUnlocked, CurrentLevel+1);
			}
			LevelCompleteUI ();
			Application.LoadLevel("Win");
		}
		#endregion Level End

		#region GUI Update
		void OnGUI()
		{
		// Shows progress as finished over target, for example "3/5".
		CounterText.text = TargetsFinished.ToString() + "/" + LevelTarget.ToString();
		}
		#endregion GUI Update

    // Size relative to screen size
	#region BEGIN Utility Function - sizes GUITexture based on defined page size and aspect ratio
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Scales the texture's size by the screen's ratio to 1280x800. On a 1920x1080 screen, an
		// 84x83 texture becomes 126 by about 112 pixels.
		guitextureName.pixelInset = new Rect(0,0, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height* (textureHeight/buildTexPageHeight)));
	}
	#endregion END Utility Function
		#region Level Complete UI
		void LevelCompleteUI()
		{
			_LevelWinPage.MoveInGUI ();
			// The int overload of Random.Range excludes its upper bound, so the multiplier is 4 or
			// 5. On level 3 the bonus is 120 or 150.
			Bonus = (CurrentLevel * 10) * Mathf.RoundToInt (UnityEngine.Random.Range (4, 6));
			// Adds this level's score and bonus to the running total kept across levels.
			PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + PlayerPrefs.GetInt ("LevelScore")+ Bonus));
			ScoreText.text = (PlayerPrefs.GetInt ("LevelScore")).ToString();
			TotalScore.text = (PlayerPrefs.GetInt ("TotalScore")).ToString();
			BonusScore.text = (Bonus).ToString ();
			int tempnextLevel=PlayerPrefs.GetInt("currentlevel");
			tempnextLevel=tempnextLevel+1;
			Debug.Log("Next level is"+tempnextLevel);
			// Unlocks the next level only when it is past what is already stored.
			if(PlayerPrefs.GetInt("UnlockedLevels")<tempnextLevel)
			{
				PlayerPrefs.SetInt("UnlockedLevels",tempnextLevel);
			}
			Debug.Log("Next level is"+PlayerPrefs.GetInt("UnlockedLevels"));
			// Pays cash in tiers by level score: under 500 pays 250, under 1000 pays 300, under
			// 2000 pays 500, under 3000 pays 750, and 3000 or more pays 1000. A score of 1200 adds
			// 500.
			if (PlayerPrefs.GetInt ("LevelScore") < 500) {
				PlayerPrefs.SetInt(SharkGameEnum._inGameCash,(PlayerPrefs.GetInt(SharkGameEnum._inGameCash)+250));
			}
			else if (PlayerPrefs.GetInt ("LevelScore") >= 500 && PlayerPrefs.GetInt ("LevelScore") < 1000) {
				PlayerPrefs.SetInt(SharkGameEnum._inGameCash,(PlayerPrefs.GetInt(SharkGameEnum._inGameCash)+300));
			}
			else if (PlayerPrefs.GetInt ("LevelScore") >= 1000 && PlayerPrefs.GetInt ("LevelScore") < 2000) {
				PlayerPrefs.SetInt(SharkGameEnum._inGameCash,(PlayerPrefs.GetInt(SharkGameEnum._inGameCash)+500));
			}
			else if (PlayerPrefs.GetInt ("LevelScore") >= 2000 && PlayerPrefs.GetInt ("LevelScore") < 3000) {
				PlayerPrefs.SetInt(SharkGameEnum._inGameCash,(PlayerPrefs.GetInt(SharkGameEnum._inGameCash)+750));
			}
			else if (PlayerPrefs.GetInt ("LevelScore") >= 3000) {
				PlayerPrefs.SetInt(SharkGameEnum._inGameCash,(PlayerPrefs.GetInt(SharkGameEnum._inGameCash)+1000));
			}
			// checkAdd makes the ad call fire once per scene load.
			if (!checkAdd) {
				checkAdd = true;
				Invoke ("LevelCompletedADD", 3f);
			}
			// Levels 1 and 2 take this branch when their StaticVariables flag is 1, but level 3
			// takes it when its flag is 0.
			if (StaticVariables._lvl1played == 1 && CurrentLevel == 1) {
				print ("Rate");
			}else if (StaticVariables._lvl2played == 1 && CurrentLevel == 2) {
				print ("Rate");
			}else if (StaticVariables._lvl3played == 0 && CurrentLevel == 3) {
				print ("Rate");
			}
	}
		void GameCompleteUI()
		{
		}
		/// <summary>
		/// Plays the fail music at most once per scene load, resets the kill task to the level's
		/// table value and loads the "fail" scene.
		/// </summary>
		public void LevelHasFailed()
		{
			if (!_levelFailMusic.isPlaying && _levelFailMusicPlay == 0) {
				_levelFailMusic.Play ();
				_levelFailMusicPlay = 1;
			}
			// Storing the table target means the next attempt starts from the full target again.
			StaticVariables._presentKillTask=getCurrentLevelTarget();
			Application.LoadLevel ("fail");
			Controlls.gameObject.SetActive (false);
			if (!checkAdd) {
				Invoke ("LevelFailed", 2f);
				checkAdd = true;
			} 
		}
			void LevelFailed()
			{		
				print ("calling add in LEVEL FAIL");

			}
	void LevelCompletedADD()
	{		
		print ("calling add in LEVEL COMP");

	}
		#endregion Level Complete UI

		}
