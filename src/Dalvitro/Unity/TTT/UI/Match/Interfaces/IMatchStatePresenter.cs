/*
 * Read-only bundle that match states use to reach the logger, match model, session, view and view
 * model. Its View has a getter, where IMatchPresenter's has only a setter.
 */
#region

using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Diagnostics;

#endregion

namespace Dalvitro.Unity.TTT.UI.Match.Interfaces
{
    public interface IMatchStatePresenter
    {
        Logger Logger { get; }
        MatchModel Match { get; }
        ISession Session { get; }

        IMatchPresentable View { get; }
        MatchViewModel ViewModel { get; }
    }
}
