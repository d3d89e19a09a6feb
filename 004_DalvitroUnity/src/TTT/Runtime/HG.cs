using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class HG
    {
        /// <summary>
        /// True, with the message logged as an error, when the callback is already among the
        /// handlers.
        /// </summary>
        public static bool AB(Delegate handlers, Delegate callback, string message)
        {
            if (handlers == null || Array.IndexOf(handlers.GetInvocationList(), callback) < 0)
            {
                return false;
            }

            Debug.LogError(message);
            return true;
        }

        /// <summary>
        /// Runs the action; a null action is skipped.
        /// </summary>
        public static void BB(Action action)
        {
            if (action != null)
            {
                action();
            }
        }
    }
}
