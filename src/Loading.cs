/*
 * Shows a loading screen: the loader image cycles through five frames every 0.4 seconds while its
 * alpha pulses. After one second it loads the scene named in the static LevelToGo, which the
 * calling screen must set first.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public GUITexture BG;
	public GUITexture Loader;
	public Texture[] LoaderImg;

	int LoaderIndex;
	int TextIndex;

	public Color LoaderColor;
	public float alpha;
	public bool increment;
	public static bool intoGame;
	public static string LevelToGo=string.Empty;
	public GUIText TaskText;
	public GUIText taskTitle;
	private string TaskRef;
	string TypeText;
	float TimeGap;
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	// Use this for initialization
	void Start () {

		taskTitle.text = string.Empty;
		alpha = 0.5f;
		LoaderIndex = 1;
		// Starts at frame 1; the first call moves to frame 2.
		InvokeRepeating ("UpdateLoader", 0f, 0.4f);
		GuiTextureSizer(BG, buildTexPageWidth, buildTexPageHeight);
		GuiTextureSizer(Loader, 260.5f, 27.5f);
		TimeGap = 0f;
		TextIndex = 0;
		TaskText.text = string.Empty;
		Invoke("GoToLevel", 1f);
	}
	
	// Update is called once per frame
	void Update () {
		LoaderColor.a = alpha;
		Loader.color = LoaderColor;
		// Alpha changes by 0.5 per second and turns around above 1 or below 0.2. From 0.5 it falls
		// to 0.2 in about 0.6 seconds.
		if (!increment) {
			alpha -= 0.5f * Time.deltaTime;
		} else {
			alpha += 0.5f * Time.deltaTime;
		}
		if (alpha > 1) {
			increment = false;		
		}
		if (alpha < 0.2) {
			increment = true;		
		}		
	}
	
	#region GUI Texture resizer
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0, (Screen.width * (textureWidth/buildTexPageWidth)), (Screen.height* (textureHeight/buildTexPageHeight)));
	}
	#endregion
	
	void UpdateLoader()
	{
		LoaderIndex++;
		// Steps through frames 1 to 5 and wraps, so LoaderImg needs at least five entries.
		if (LoaderIndex > 5) {
			LoaderIndex = 1;
				}	
		Loader.texture = LoaderImg[LoaderIndex-1];
	}
	void GoToLevel()
	{
		// Clears the flag before the scene change.
		intoGame = false;
		Application.LoadLevel(LevelToGo);
	}
	
}
