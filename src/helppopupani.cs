using UnityEngine;

/// <summary>
/// Scales the help popup in and publishes itself as the shared instance that helpobj.Ok hides.
/// </summary>
public class helppopupani : MonoBehaviour {
	public GameObject helppopup;
	public static helppopupani instance;
	// Use this for initialization
	void Start () {
		 iTween.ScaleFrom(helppopup,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype", iTween.EaseType.spring));
		// Set in Start, so instance stays null until this object's first frame and Ok cannot run
		// before then.
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
