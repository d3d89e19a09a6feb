/*
 * Gives mini-game states read access to the logger, mini-game model, session, view and view model,
 * in the same shape as IMatchStatePresenter.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.UI.MiniGames.Interfaces
{
    public interface IMiniGameStatePresenter
    {
        Logger Logger { get; }
        MiniGameModel MiniGame { get; }
        ISession Session { get; }
        IMiniGamePresentable View { get; }
        MiniGameViewModel ViewModel { get; }
    }
}
