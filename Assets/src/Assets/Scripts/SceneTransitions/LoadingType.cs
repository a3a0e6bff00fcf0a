/*
 * Kinds of loading screen; LoadingScreenDisplayer records the one showing.
 */
namespace Assets.Scripts.SceneTransitions
{
    public enum LoadingType
    {
        Loading
    }
}
