/*
 * Runs the level-fail screen: it sizes the board and buttons for the current screen, slides them
 * in with iTween and asks for an ad after 2.5 seconds. Each frame a click is tested against Retry,
 * Home and the more-games button.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	public GUITexture Title;
	public GUITexture Board;
	public GUITexture RetryButton;
	public GUITexture Mgames;
	public GUITexture Home;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;



	#region Start()
	void Start()
	{		
		GuiTextureSizer(Board, 844, 433);
		GuiTextureSizer(Title, 491f, 95);
		GuiTextureSizer(RetryButton, 126f, 124.5f);
		GuiTextureSizer(Mgames, 84, 83);
		GuiTextureSizer(Home, 84, 83);
		iTween.MoveTo(Board.gameObject,iTween.Hash("x",0.2f, "y",0.2f,"time",0.1,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Title.gameObject,iTween.Hash("x",0.32f, "y",0.8f,"time",0.1,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Mgames.gameObject,iTween.Hash("x",0.75f, "y",0.32f,"time",0.1,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Home.gameObject,iTween.Hash("x",0.25f, "y",0.32f,"time",0.1,"delay",0.1,"easetype","spring"));
		// The Retry button appears last, after 0.4 seconds, while the other items start after 0.1.
		iTween.MoveTo(RetryButton.gameObject,iTween.Hash("x",0.48f, "y",0.35f,"time",0.1,"delay",0.4,"easetype","spring"));
		Invoke ("showLevelFailAd", 2.5f);
	}
	#endregion
	#region Update()
	void Update()
	{	InputActions ();
	}
	#endregion
	#region Input Actions()
	void InputActions()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (RetryButton.GetScreenRect ().Contains (Input.mousePosition)) {
				// Reloads the level scene straight away from the saved "Level" key, for example
				// "Level4", without going through Loading.
				Application.LoadLevel ("Level" + PlayerPrefs.GetInt ("Level").ToString ());
			}
			if (Home.GetScreenRect ().Contains (Input.mousePosition)) {
				Application.LoadLevel ("SharkMenu");
			}
			if (Mgames.GetScreenRect ().Contains (Input.mousePosition)) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames&hl=en");
			}
		
		}
	}
	#endregion
	#region GUI Pos
	/// <summary>
	/// Scales the texture's size by the screen's ratio to 1280x800.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height* (textureHeight/buildTexPageHeight)));
	}


	#endregion
	void showLevelFailAd()
	{
		GameConfigs.mee.ShowAd ();
	}
}
