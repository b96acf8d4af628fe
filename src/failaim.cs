/*
 * Animates the level-failed screen: the title and four panels spring in from zero scale, and the
 * retry and home buttons slide up from y -500, each after its own short delay. Levelfail then
 * activates either the human panel and its text or the timer panel and its text, chosen by the
 * saved "region" value. It calls GameConfigs.mee.ShowAd 0.8 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class failaim : MonoBehaviour {
	public GameObject tittle,home,retry,Human,timeour,timer1,human1;
	public Text Timertext,humantext;
		// Use this for initialization
	void Start () {
		iTween.ScaleFrom (tittle, iTween.Hash ("x", 0, "y", 0, "delay", 0.05, "easetype", iTween.EaseType.spring));
		iTween.MoveFrom(retry,iTween.Hash("y",-500,"delay",0.4,"easetype",iTween.EaseType.spring));
		iTween.MoveFrom(home,iTween.Hash("y",-500,"delay",0.25,"easetype",iTween.EaseType.spring));
		iTween.ScaleFrom (Human, iTween.Hash ("x", 0, "y", 0, "delay", 0.1, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (timeour, iTween.Hash ("x", 0, "y", 0, "delay", 0.1, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (timer1, iTween.Hash ("x", 0, "y", 0, "delay", 0.1, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (human1, iTween.Hash ("x", 0, "y", 0, "delay", 0.1, "easetype", iTween.EaseType.spring));
		Levelfail();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Levelfail ()
	{Debug.Log("fail");
		// Any other region, including 0 for a missing key, shows neither panel, but the ad still
		// follows.
		if (PlayerPrefs.GetInt("region") == 1) {
			Debug.Log("failwork");
			Human.gameObject.SetActive (true);
			humantext.gameObject.SetActive(true);
		Debug.Log("failheare2");
			
		} else if (PlayerPrefs.GetInt("region") == 2) {
			
				Debug.Log("timerfail");
			timeour.gameObject.SetActive (true);
			Timertext.gameObject.SetActive(true);
		}
		Invoke("DisplayAd",0.8f);
	}
	void DisplayAd()
	{
		GameConfigs.mee.ShowAd ();
	}
}
