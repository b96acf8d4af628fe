/*
 * Runs level selection: the Next and Prev buttons step CurrentIndex through 15 slots, and this
 * object eases toward the matching point in L. Clicking the selector starts the level only when it
 * is unlocked, saving the choice and going through the Loading scene. Each frame the lock icon and
 * the Continue fade are updated from "UnlockedLevels".
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	public GUITexture NextButton;
	public GUITexture PrevButton;
	public GUITexture Continue;
	public GUITexture HiddenSelector;
	public GUITexture Title;
	public GUITexture Back;
	int CurrentIndex;
	public Transform CamPos;

	Color FadeColor;
	public GUITexture LevelLock;
	/// <summary>
	/// One target point per level; slot n uses L[n-1], so all 15 entries must be assigned.
	/// </summary>
	public Transform[] L = new Transform[15];

	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;

	#region Start()
	void Start () {

		GuiTextureSizer(PrevButton, 57f, 50f);
		GuiTextureSizer(NextButton, 57f, 50f);
		GuiTextureSizer(Continue, 381f, 82f);
		GuiTextureSizer(LevelLock, 112f, 135.8f);
		GuiTextureSizer(HiddenSelector, 800f, 512f);
		GuiTextureSizer(Back, 83, 84);
		GuiTextureSizer(Title, 491, 95);
		// Makes sure at least level 1 is unlocked on a first run, when the key is missing and
		// reads 0.
		if(PlayerPrefs.GetInt("UnlockedLevels")<=0)
		{
			PlayerPrefs.SetInt("UnlockedLevels",1);
		}
		// Copies the Continue tint once, so Update changes only its alpha.
		FadeColor = Continue.color;
		Invoke ("LevelComAd", 0.45f);
	}
	#endregion
	void LevelComAd(){
		print(" add in Level complete");
	}
	#region Update()
	void Update () 
	{

			InputActions();

		// Input runs before this clamp, so a Next click on slot 15 makes 16 for a moment, and this
		// pulls it back to 15. The starting value of 0 becomes 1 on the first frame.
		if (CurrentIndex > 15) {
						CurrentIndex = 15;
				}

				if (CurrentIndex <= 0) {
						CurrentIndex = 1;
				}
				if (CurrentIndex == 15) {
						NextButton.enabled = false;
				} else {
						NextButton.enabled = true;			
				}
				if (CurrentIndex == 1) {
						PrevButton.enabled = false;
				} else {
						PrevButton.enabled = true;
				}
				// Unlocked slots hide the lock and show Continue at 0.5 alpha; locked slots show
				// the lock and dim Continue to 0.2.
				if (CurrentIndex <= PlayerPrefs.GetInt("UnlockedLevels")) {
						LevelLock.enabled = false;
						FadeColor.a = 0.5f;
						Continue.color=FadeColor;
				} else {
						LevelLock.enabled = true;
						FadeColor.a = 0.2f;
						Continue.color=FadeColor;
				}
		// Moves a fraction of the remaining distance each frame, so movement slows as it nears the
		// target point.
		transform.position = Vector3.Lerp (transform.position, L[CurrentIndex-1].position, 5 * Time.deltaTime);
	}
	#endregion
	#region Input Actions()
	void InputActions()
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			if (NextButton.GetScreenRect ().Contains (Input.mousePosition)) {
					CurrentIndex = CurrentIndex + 1;
			}
			if (PrevButton.GetScreenRect ().Contains (Input.mousePosition)) {
					CurrentIndex = CurrentIndex - 1;
			}
			// The unlock check makes clicks on locked levels do nothing.
			if(HiddenSelector.GetScreenRect().Contains (Input.mousePosition) && CurrentIndex <= PlayerPrefs.GetInt("UnlockedLevels")){
					PlayerPrefs.SetInt("Level", CurrentIndex);
					PlayerPrefs.SetInt("currentlevel", CurrentIndex);
					Loading.LevelToGo = "level" + CurrentIndex.ToString();
					Loading.intoGame = true;
					Application.LoadLevel("Loading");			
			}
			if (Back.GetScreenRect ().Contains (Input.mousePosition)) {
						Application.LoadLevel ("SharkSelection");
				}
				
				}
	}

	void MoveCamera()
	{
	}

	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height* (textureHeight/buildTexPageHeight)));
	}
	#endregion

}
