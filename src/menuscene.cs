using UnityEngine;
using Prime31;

public class menuscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Play()
	{
		// Play routes through LoadingScene, which loads the scene named in
		// StaticVariables._loadScene.
		StaticVariables._loadScene="Sharkselection";
		Application.LoadLevel("LoadingScene");
	}

	public void Settings()
	{
		Application.LoadLevel("Settings");
	}

	public void Home()
	{
		// Home uses the separate "Loading" scene, which reads Loading.LevelToGo.
		Loading.LevelToGo="Menu";
		Application.LoadLevel("Loading");
	}

	public void More()
	{
		Debug.Log("more...");
	}
}
