#region

using System;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
    /// <summary>
    /// Handle that IMatchPresentable.DisplayTimeOut returns; Hide's oc defaults to null.
    /// </summary>
    public interface ITimeOutCombined : IDisposable
    {
        void Hide(Action oc = null);
    }
}
