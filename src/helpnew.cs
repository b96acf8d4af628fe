using UnityEngine;

public class helpnew : MonoBehaviour {
	public GameObject help,timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Closes the help panel, starts the timer and restores normal time, since the help is shown
	/// with time paused.
	/// </summary>
	public void Help()
	{
		Time.timeScale=1;
		timer.SetActive(true);
		help.SetActive(false);
	}
}
