/*
 * Shared view for a multiplayer event: input toggling, an int countdown event, arena loading, the
 * matchup and table fly-down, and lost-connection and aborted-match screens. Most steps take an
 * Action argument, so a caller can start the next step from it.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventView : IDisposable
    {
        event Action<int> CountdownChanged;

        void DisableInput();
        void DisplayLostConnection(Action oc);
        /// <summary>
        /// Builds the aborted-match screen from both players and returns the results object, with
        /// onQuit as its only exit.
        /// </summary>
        IMultiplayerMatchResults DisplayMatchAborted(IMultiPlayer player1,
                                                     IMultiPlayer player2,
                                                     Action onQuit);
        void EnableInput();
        void FlyDownToTable(IMatchup matchup, Action oc);
        void GoToStaringPosition(Action oc);
        void LoadEnvironment(ArenaData arena, bool isRotated, Action oc);
        /// <summary>
        /// Unlike the other steps, it also returns a PipelineToken alongside taking the Action.
        /// </summary>
        PipelineToken MatchUp(IMatchup matchup, Action oc);
    }
}
