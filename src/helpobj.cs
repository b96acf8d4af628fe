using UnityEngine;

public class helpobj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Ok()
	{Debug.Log("Popup");
		// Time must be restored here because the popup is shown with time paused.
		Time.timeScale = 1;
		helppopupani.instance.gameObject.SetActive (false);
	}
}
