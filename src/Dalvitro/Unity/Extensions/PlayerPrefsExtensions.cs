/*
 * Keeps a TimeSpan in PlayerPrefs as its tick count in invariant digits, so 1.5 s is stored as
 * "15000000". Reading returns the default when the entry is absent or not an integer.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class PlayerPrefsExtensions
    {
        public static TimeSpan GetTimeSpan(this string key, TimeSpan defaultValue)
        {
            long ticks;
            return long.TryParse(PlayerPrefs.GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks)
                ? TimeSpan.FromTicks(ticks)
                : defaultValue;
        }

        public static void SetTimeSpan(this string key, TimeSpan value)
        {
            PlayerPrefs.SetString(key, value.Ticks.ToString(CultureInfo.InvariantCulture));
        }
    }
}
