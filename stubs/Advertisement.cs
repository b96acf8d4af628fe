// Ad service stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so
// it stores the game id it is initialised with and logs each ad it is asked to show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Set by Initialize; a test may clear it.
        /// </summary>
        public static bool isInitialized { get; set; }

        public static string gameId { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            isInitialized = true;
            Debug.Log("Advertisement initialised, game id " + gameId);
        }

        public static void Show()
        {
            Debug.Log("Advertisement shown");
        }
    }
}
