/*
 * Runs the older level-complete screen: it adds a random bonus and the level score to the saved
 * total, shows the three scores, and slides its buttons in with iTween. Each frame it checks a
 * click against the buttons, which can go to the next level, replay this one, go home or open a
 * fixed link. An ad is requested 2.5 seconds after the screen starts.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	int CurrentLevel;
	int NextLevel;
	public GUITexture NextButton;
	public GUITexture Title;
	public GUITexture Board;
	public GUITexture MGames;
	public GUITexture Share;
	public GUITexture LBoard;
	public GUITexture Achieve;
	public GUITexture Home;
	public GUITexture Replay;
	public GUIText ScoreText;
	public GUIText TotalScore;
	public GUIText BonusScore;
	int Bonus;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	void Start () {
		Time.timeScale = 1;
		// Reads the "Level" key, which is stored beside the "currentlevel" key that GameManager uses.
		CurrentLevel = PlayerPrefs.GetInt("Level");
		NextLevel = CurrentLevel + 1;
		// The multiplier is 1 to 19, because the upper bound is excluded. Level 2 gives a bonus
		// between 20 and 380.
		Bonus = (CurrentLevel * 10) * Mathf.RoundToInt (UnityEngine.Random.Range (1, 20));
		PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("LevelScore")+ Bonus));
		ScoreText.text = "Level Score  : " + (PlayerPrefs.GetInt("LevelScore")).ToString();
		TotalScore.text = "Total Score   : " + (PlayerPrefs.GetInt("TotalScore")).ToString();
		BonusScore.text = "Bonus           : " + (Bonus).ToString ();
		// Font size follows screen width: at 1280 pixels wide, 1280 times 0.042 is 53.76, which
		// rounds to 54.
		ScoreText.fontSize = Mathf.RoundToInt((Screen.width)* 0.042f);
		BonusScore.fontSize = Mathf.RoundToInt((Screen.width)* 0.042f);
		TotalScore.fontSize = Mathf.RoundToInt((Screen.width)* 0.042f);

		GuiTextureSizer(Board, 844, 433);
		GuiTextureSizer(Title, 676f, 97);
		GuiTextureSizer(NextButton, 126f, 124.5f);
		GuiTextureSizer(LBoard, 84, 83);
		GuiTextureSizer(Achieve, 84, 83);
		GuiTextureSizer(MGames, 84, 83);
		GuiTextureSizer(Share, 84, 83);
		GuiTextureSizer(Home, 84, 83);
		GuiTextureSizer(Replay, 84, 83);

		//Moving texture


		iTween.MoveTo(Board.gameObject,iTween.Hash("x",0.32f, "y",0.2f,"time",0.1,"delay",0.1,"easetype","spring"));
		// Most items start after 0.2 seconds, the board after 0.1, and the Next button last at
		// 0.4.
		iTween.MoveTo(Title.gameObject,iTween.Hash("x",0.25f, "y",0.8f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(Home.gameObject,iTween.Hash("x",0.205f, "y",0.2f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(MGames.gameObject,iTween.Hash("x",0.79f, "y",0.2f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(Replay.gameObject,iTween.Hash("x",0.35f, "y",0.2f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(NextButton.gameObject,iTween.Hash("x",0.48f, "y",0.2f,"time",0.1,"delay",0.4,"easetype","spring"));
		iTween.MoveTo(Share.gameObject,iTween.Hash("x",0.65f, "y",0.2f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(ScoreText.gameObject,iTween.Hash("x",0.3f, "y",0.65f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(TotalScore.gameObject,iTween.Hash("x",0.3f, "y",0.43f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(BonusScore.gameObject,iTween.Hash("x",0.3f, "y",0.54f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(LBoard.gameObject,iTween.Hash("x",0.05f, "y",0.82f,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(Achieve.gameObject,iTween.Hash("x",0.89f, "y",0.82f,"time",0.1,"delay",0.2,"easetype","spring"));
		// The delay gives the slide-in animations time to finish before the ad appears.
		Invoke ("showLevelCompleteAd", 2.5f);
	}
	void showLevelCompleteAd()
	{
		GameConfigs.mee.ShowAd ();
	}
	// Update is called once per frame
	void Update () {
	InputActions();	
	}

	void InputActions()
	{
		if (Input.GetMouseButtonDown (0)) {
			// Writes the next level under both the "Level" and "currentlevel" keys, so GameManager
			// and the retry path read the same level, then goes through the Loading scene.
			if (NextButton.GetScreenRect().Contains(Input.mousePosition))
			{
				Loading.intoGame = true;
				PlayerPrefs.SetInt ("Level", NextLevel);
				PlayerPrefs.SetInt ("currentlevel", NextLevel);
				Loading.LevelToGo = "Level" + NextLevel.ToString ();
				Application.LoadLevel ("Loading");
			}
			if (Replay.GetScreenRect().Contains(Input.mousePosition))
			{
				// Going back by one turns NextLevel into the current level again, and that scene
				// is loaded directly without the Loading screen.
				NextLevel = NextLevel - 1;
				Application.LoadLevel("Level" + NextLevel.ToString());
			}
			if (Home.GetScreenRect().Contains(Input.mousePosition))
			{
				// The decrement only affects this object, which is left behind when the menu scene
				// loads.
				NextLevel = NextLevel - 1;
				Application.LoadLevel("Sharkselection");
			}
			if (LBoard.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log("At Leadboard");
			}
			if (Achieve.GetScreenRect().Contains(Input.mousePosition))
			{
			}
			if (MGames.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames&hl=en");
			}
		
		}
	}


	/// <summary>
	/// Sizes the texture as a share of the screen, based on the 1280x800 page.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height* (textureHeight/buildTexPageHeight)));
	}
}
