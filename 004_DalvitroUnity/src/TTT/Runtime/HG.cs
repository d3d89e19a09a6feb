using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class HG
    {
        public static bool AB(Delegate handlers, Delegate callback, string message)
        {
            return handlers.AlreadyHasSubscriber(callback, message);
        }

        public static void BB(Action action)
        {
            action.InvokeIfNotNull();
        }

        public static void BB<T>(Action<T> action, T arg)
        {
            action.InvokeIfNotNull(arg);
        }
    }
}
