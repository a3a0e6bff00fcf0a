namespace Assets.Scripts.CasualTools.Dialogs
{
    /// <summary>
    /// Passes taps on to the sprite buttons; no sprite button takes a tap while EnableClicks is
    /// false.
    /// </summary>
    public class SpriteButtonListener
    {
        private static SpriteButtonListener _instance;

        public bool EnableClicks = true;

        public static SpriteButtonListener Instance
        {
            get { return _instance ?? (_instance = new SpriteButtonListener()); }
        }
    }
}
