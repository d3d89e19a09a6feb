/*
 * Creates a match maker whose outcome arrives by callback: a connected INetwork on success, or
 * cancel, error or an optional invite-expired notice.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public interface IOnlineMatchMaker
    {
        #region Public methods

        IMatchMaker GetMatchMaker(
            Action<INetwork> onSuccess,
            Action onCancel,
            Action onError,
            Action onInviteExpired = null
            );
        #endregion

    }
}
