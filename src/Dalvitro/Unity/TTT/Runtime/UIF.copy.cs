/*
 * Extension methods that invoke an Action or Action<T> only when the delegate is non-null, so
 * callers need no null check.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class UIF
    {
        public static void AB(this Action action)
        {
            if (action != null)
                action();
        }

        public static void AB<T>(this Action<T> action, T argument)
        {
            if (action != null)
                action(argument);
        }
    }
}
