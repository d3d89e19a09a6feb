/*
 * Presenter contract for a match: it exposes the network session, accepts its view, broadcasts
 * IBroadcastEvent messages, and takes requests for time-out, resume, forfeit and leaving to the
 * menu.
 */
#region

using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut;
using Dalvitro.Unity.TTT.UI.Serving;

#endregion

namespace Dalvitro.Unity.TTT.UI.Match
{
    public interface IMatchPresenter : IDisposable
    {
        ISession Session { get; }
        /// <summary>
        /// The view property has a setter only, so this interface lets callers hand in a view but
        /// not read it back.
        /// </summary>
        IMatchPresentable View { set; }
        void Broadcast<T>(T e) where T : class, IBroadcastEvent;
        void EnvironmentReady();
        void ForfeitConfirmed();
        void RequestForfeit();
        void RequestResumeFromTimeOut();
        void RequestTimeOut();
        void ReturningToMainMenu();
    }
}
