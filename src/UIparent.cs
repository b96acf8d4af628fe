using UnityEngine;

/// <summary>
/// A GUI page that GameManager brings in on a win.
/// </summary>
public class UIparent : MonoBehaviour {

	/// <summary>
	/// Shows the page and slides it in from below, as winanim brings in its buttons.
	/// </summary>
	public void MoveInGUI()
	{
		gameObject.SetActive(true);
		iTween.MoveFrom(gameObject, iTween.Hash("y", -500, "easetype", iTween.EaseType.spring));
	}
}
