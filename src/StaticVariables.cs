/// <summary>
/// Values shared across scenes for the whole run of the app.
/// </summary>
public class StaticVariables {
	public static int _currentLevel;
	public static int _nextLevel;
	public static int _presentKillTask;
	public static bool _retryMission;
	public static int _limitInc;
	public static int _selectedCamAngle;
	public static int _lvl1played;
	public static int _lvl2played;
	public static int _lvl3played;

	/// <summary>
	/// The scene that LoadingScene opens; the Loading script reads it as Loading.LevelToGo.
	/// </summary>
	public static string _loadScene {
		get { return Loading.LevelToGo; }
		set { Loading.LevelToGo = value; }
	}
}
