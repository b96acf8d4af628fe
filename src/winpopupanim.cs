using UnityEngine;

public class winpopupanim : MonoBehaviour {

	public GameObject winpopup;

	/// <summary>
	/// Set in Start; winrateus.close hides this instance's object.
	/// </summary>
	public static winpopupanim instance;

	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
