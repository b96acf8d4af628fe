using UnityEngine;

/// <summary>
/// Holds the shared instance that popupbtnaction.Close hides.
/// </summary>
public class popupanim : MonoBehaviour {

	public GameObject popup;

	public static popupanim instance;

	// Use this for initialization
	void Start () {
		// Stays null until Start runs, so Close must not be called before then.
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
