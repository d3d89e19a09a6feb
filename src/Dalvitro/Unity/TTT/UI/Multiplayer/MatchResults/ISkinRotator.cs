#region

using System;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    /// <summary>
    /// Disposable skin animation that reports through oc when Animate is called.
    /// </summary>
    public interface ISkinRotator : IDisposable
    {
        void Animate(Action oc);
    }
}
