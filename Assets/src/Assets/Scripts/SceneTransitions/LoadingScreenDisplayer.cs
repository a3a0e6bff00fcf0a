/*
 * Records which loading screen is up as a nullable type: ShowLoading sets it, and StartFadeOut
 * clears it to null at once.
 */
namespace Assets.Scripts.SceneTransitions
{
    /// <summary>
    /// The screen that covers the game while it waits.
    /// </summary>
    public class LoadingScreenDisplayer
    {
        private static LoadingScreenDisplayer _instance;

        public static LoadingScreenDisplayer Instance
        {
            get { return _instance ?? (_instance = new LoadingScreenDisplayer()); }
        }

        /// <summary>
        /// Null means no loading screen is showing.
        /// </summary>
        public LoadingType? Showing { get; private set; }

        public void ShowLoading(LoadingType type)
        {
            Showing = type;
        }

        public void StartFadeOut()
        {
            Showing = null;
        }
    }
}
