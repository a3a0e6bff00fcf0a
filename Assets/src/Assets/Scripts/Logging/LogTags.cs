/*
 * Fixed tag strings for log lines; LogManager.Debug prints a tag in square brackets.
 */
namespace Assets.Scripts.Logging
{
    public static class LogTags
    {
        public const string Events = "Events";
        public const string Notification = "Notification";
        public const string GetFriendsHihgestLevelReply = "GetFriendsHihgestLevelReply";
    }
}
