namespace Utils
{
    public static class StringFormatUtils
    {
        public static string FormatSeconds(int seconds)
        {
            return FormatSeconds(seconds, false);
        }

        /// <summary>
        /// Hours:minutes:seconds; the hours are not capped, so 100 hours and more take three digits.
        /// </summary>
        public static string FormatSeconds(int seconds, bool flag)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
    }
}
