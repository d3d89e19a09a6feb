using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class FrameLoop
    {
        /// <summary>
        /// Runs the action once, at the start of the next update.
        /// </summary>
        public static void BeforeFirstUpdate(Action action)
        {
            Context.Eventing.OneTimeUpdate(action);
        }
    }
}
