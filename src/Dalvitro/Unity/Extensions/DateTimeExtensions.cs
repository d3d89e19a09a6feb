/*
 * A UTC value is made local before its date is compared with today; Local and Unspecified values
 * are compared as they are. The Unix time drops fractions of a second.
 */
using System;

namespace Dalvitro.Unity.Extensions
{
    public static class DateTimeExtensions
    {
        public static bool IsLocalToday(this DateTime dateTime)
        {
            var local = dateTime.Kind == DateTimeKind.Utc ? dateTime.ToLocalTime() : dateTime;
            return local.Date == DateTime.Today;
        }

        public static long ToUnixTimestamp(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeSeconds();
        }
    }
}
