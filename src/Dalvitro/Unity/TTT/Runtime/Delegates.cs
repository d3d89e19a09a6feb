/*
 * Static wrappers that forward to the delegate extension methods of Dalvitro.Unity.Extensions, so
 * callers can use them as plain static calls.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class Delegates
    {
        /// <summary>
        /// The result and the use of message come wholly from the extension method.
        /// </summary>
        public static bool AlreadyHasSubscriber(Delegate handlers, Delegate callback, string message)
        {
            return handlers.AlreadyHasSubscriber(callback, message);
        }

        public static void InvokeIfNotNull(Action action)
        {
            action.InvokeIfNotNull();
        }

        public static void InvokeIfNotNull<T>(Action<T> action, T arg)
        {
            action.InvokeIfNotNull(arg);
        }
    }
}
