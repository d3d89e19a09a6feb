using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A game mode: FB starts its session and GB gives the data it saves.
    /// </summary>
    public interface WBB : IDisposable
    {
        CLD FB();

        DVD GB();
    }
}
