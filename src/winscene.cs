using UnityEngine;

public class winscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Next returns to level selection rather than loading the following level directly.
	/// </summary>
	public void Next()
	{
		StaticVariables._loadScene="LevelSelectionMain";

		Application.LoadLevel("LoadingScene");
	}

	public void Home()
	{
		Loading.LevelToGo="Menu";
		Application.LoadLevel("Loading");
	}
}
