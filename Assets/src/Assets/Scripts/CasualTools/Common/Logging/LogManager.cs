/*
 * Prints a console line as "[tag] " followed by the formatted message; a malformed format string
 * makes string.Format throw.
 */
namespace Assets.Scripts.CasualTools.Common.Logging
{
    public static class LogManager
    {
        public static void Debug(string tag, string format, params object[] args)
        {
            UnityEngine.Debug.Log("[" + tag + "] " + string.Format(format, args));
        }
    }
}
