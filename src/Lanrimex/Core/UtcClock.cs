/*
 * Single static point for the current UTC time, read by RemoteTime.
 */
using System;

namespace Lanrimex.Core
{
    public static class UtcClock
    {
        public static DateTime Now { get { return DateTime.UtcNow; } }
    }
}
