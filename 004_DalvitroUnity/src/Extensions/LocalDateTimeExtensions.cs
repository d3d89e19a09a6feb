using System;

namespace Dalvitro.Unity.Extensions
{
    public static class LocalDateTimeExtensions
    {
        public static bool IsLocalToday(this DateTime dateTime)
        {
            var local = dateTime.Kind == DateTimeKind.Utc ? dateTime.ToLocalTime() : dateTime;
            return local.Date == DateTime.Today;
        }
    }
}
