using System;

namespace Dalvitro.Unity.Extensions
{
    public static class WithExtensions
    {
        /// <summary>
        /// Runs the action on obj and hands obj back, so it can finish an object initialiser.
        /// </summary>
        public static T With<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }
    }
}
