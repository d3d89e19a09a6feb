/*
 * Adds two kinds of delegate helpers: a check that logs an error when a handler is already
 * subscribed, and invoke wrappers that pass straight through to the Lanrimex.Core helpers of the
 * same name.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class DelegateExtensions
    {
        /// <summary>
        /// True, with the message logged as an error, when the handler is already subscribed.
        /// </summary>
        public static bool AlreadyHasSubscriber(this Delegate handlers, Delegate handler, string message)
        {
            // Array.IndexOf compares entries with Equals, so a different delegate instance with
            // the same target and method still counts as subscribed; a null list never holds a
            // duplicate.
            if (handlers == null || Array.IndexOf(handlers.GetInvocationList(), handler) < 0)
            {
                return false;
            }

            Debug.LogError(message);
            return true;
        }

        public static void InvokeIfNotNull(this Action action)
        {
            Lanrimex.Core.Extensions.DelegateExtensions.InvokeIfNotNull(action);
        }

        public static void InvokeIfNotNull<T>(this Action<T> action, T arg1)
        {
            Lanrimex.Core.Extensions.DelegateExtensions.InvokeIfNotNull(action, arg1);
        }

        public static void SimpleInvokeIfNotNull(this Action action)
        {
            Lanrimex.Core.Extensions.DelegateExtensions.InvokeIfNotNull(action);
        }
    }
}
