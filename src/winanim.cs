/*
 * Springs the win-screen title in from zero scale, slides the next and home buttons up from y
 * -500, and shows an ad one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class winanim : MonoBehaviour {
	public GameObject tittle,home,next;
	// Use this for initialization
	void Start () {
		iTween.ScaleFrom(tittle,iTween.Hash("x",0,"y",0,"delay",0.01,"easetype", iTween.EaseType.spring));
		iTween.MoveFrom(next,iTween.Hash("y",-500,"delay",0.4,"easetype",iTween.EaseType.spring));
		iTween.MoveFrom(home,iTween.Hash("y",-500,"delay",0.25,"easetype",iTween.EaseType.spring));
		Invoke ("DisplayAd", 1f);
	}
	void DisplayAd()
	{
		GameConfigs.mee.ShowAd ();
	}
}
