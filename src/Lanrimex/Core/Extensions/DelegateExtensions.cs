/*
 * Extension methods that invoke an Action or Action<T> only when it is not null, so optional
 * callbacks can be fired without a separate null check.
 */
using System;

namespace Lanrimex.Core.Extensions
{
    public static class DelegateExtensions
    {
        public static void InvokeIfNotNull(this Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        public static void InvokeIfNotNull<T>(this Action<T> action, T arg1)
        {
            if (action != null)
            {
                action(arg1);
            }
        }
    }
}
