using System;

namespace ValroNor.App.StaticResources
{
    public static class DateTimeExtensions
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Whole seconds since 1 January 1970 UTC; a local time is converted to UTC first.
        /// </summary>
        public static long ToUnixTime(this DateTime date)
        {
            return (long)(date.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
