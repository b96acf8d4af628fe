using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level timer: counts the time limit down on scaled time and fails the level when it runs out.
/// </summary>
public class TimeManager : MonoBehaviour {
	/// <summary>
	/// Set when the time runs out; GameManager's win check reads it.
	/// </summary>
	public static bool LevelFailed;
	/// <summary>
	/// Seconds the level may take.
	/// </summary>
	public float TimeLimit = 60;
	public Text TimerText;

	void Start () {
		LevelFailed = false;
	}

	void Update () {
		if (LevelFailed) {
			return;
		}
		TimeLimit -= Time.deltaTime;
		TimerText.text = Mathf.CeilToInt(TimeLimit).ToString();
		// Region 2 makes the fail screen show the timer panel.
		if (TimeLimit <= 0) {
			LevelFailed = true;
			PlayerPrefs.SetInt("region", 2);
			GameManager._gameManagerScript.LevelHasFailed();
		}
	}
}
