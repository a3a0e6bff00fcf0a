using System;

namespace Assets.Scripts.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Now, in seconds since the Unix epoch.
        /// </summary>
        public static long NowInTotalSeconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
