/// <summary>
/// PlayerPrefs keys of the game's progress.
/// </summary>
public class SharkGameEnum {
	public const string _islandUnlocked = "IslandUnlocked";
	public const string _inGameCash = "InGameCash";
}
