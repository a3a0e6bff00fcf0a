namespace Assets.Scripts.Dialogs
{
    /// <summary>
    /// A dialog that covers the whole screen; it lays itself out and plays its own animations.
    /// </summary>
    public class FullscreenDialog : SimpleDialog
    {
    }
}
