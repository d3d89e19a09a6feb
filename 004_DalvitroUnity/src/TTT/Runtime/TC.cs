using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TC : IDisposable
    {
        void BJ(Action action);
    }
}
