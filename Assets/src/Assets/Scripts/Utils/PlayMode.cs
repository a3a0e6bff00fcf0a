namespace Assets.Scripts.Utils
{
    /// <summary>
    /// How a sound plays when it is asked for again while it plays.
    /// </summary>
    public enum PlayMode
    {
        Frame,
        Multiple
    }
}
