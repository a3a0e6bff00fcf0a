namespace Assets.Scripts.Utils
{
    /// <summary>
    /// Plays the game's sounds. Sound is the device's: on the stand-in engine it is logged.
    /// </summary>
    public static class AudioManager
    {
        public static void Play(AudioTag tag)
        {
            Play(tag, PlayMode.Frame);
        }

        public static void Play(AudioTag tag, PlayMode mode)
        {
            UnityEngine.Debug.Log("[Audio] " + tag + " (" + mode + ")");
        }
    }
}
