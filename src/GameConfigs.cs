using UnityEngine.Advertisements;

/// <summary>
/// Ad settings shared by every scene; the static instance needs no scene object.
/// </summary>
public class GameConfigs {
	public static GameConfigs mee = new GameConfigs();

	/// <summary>
	/// Shows an ad once UnityAdsExample has initialised the ad service in the menu.
	/// </summary>
	public void ShowAd()
	{
		if (Advertisement.isInitialized) {
			Advertisement.Show();
		}
	}
}
