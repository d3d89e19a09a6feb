/*
 * Disposable handle that runs the action it was given each time Dispose is called.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HBG : GBG
    {
        private readonly Action disposeAction;

        public HBG(Action action)
        {
            disposeAction = action;
        }

        public void Dispose()
        {
            disposeAction();
        }
    }
}
