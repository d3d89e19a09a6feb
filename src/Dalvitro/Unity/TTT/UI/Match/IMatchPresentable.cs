/*
 * Declares everything the match presenter can ask the match screen to show or do: input locking,
 * serve and receive prompts, score and warning updates, game and match milestones, time-outs,
 * forfeits, disqualifications, lost connections and result screens. The presenter receives an
 * implementation through the write-only IMatchPresenter.View, and match states read the same view
 * back through IMatchStatePresenter.View. Most methods take Action callbacks, such as oc, onQuit
 * or onReady, instead of returning a value. The signatures do not say when those callbacks run, so
 * the implementation decides that.
 */
#region

using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Notifications;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut;
using Dalvitro.Unity.TTT.UI.Serving;

#endregion

namespace Dalvitro.Unity.TTT.UI.Match
{
    public interface IMatchPresentable
    {

        void DisableInput();
        /// <summary>
        /// Forfeit, abort, results and both disqualification screens all return
        /// IMultiplayerMatchResults, which gives the caller a handle on the results screen they
        /// open.
        /// </summary>
        IMultiplayerMatchResults DisplayForfeit(string forfeitersName, IMatchPlayer1 player1, IMatchPlayer2 player2, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
        void DisplayForfeitConfirmation(Action onClose);
        /// <summary>
        /// Takes bestOf as an int here, while DisplayMatchResults takes it as a byte, which only
        /// holds 0 to 255, so callers passing the same value must convert it.
        /// </summary>
        void DisplayForNewGame(string winnersName, ISimpleScoreCard scoreCard, int bestOf, Action oc);
        void DisplayForNewServer();
        void DisplayLostConnection(Action oc, ConnectionTypes connectionType);
        void DisplayNotification(Notification notification);
        IMultiplayerMatchResults DisplayMatchAborted(IMatchPlayer1 player1, IMatchPlayer2 player2, Action onQuit);
        IMultiplayerMatchResults DisplayMatchResults(string winnersName, IMatchPlayer1 player1, IMatchPlayer2 player2, ISimpleScoreCard scoreCard, byte bestOf, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
        IEventSelectGuest DisplayMultiplayerMenuGuest(IGuestSession session);
        IEventSelectHost DisplayMultiplayerMenuHost(IHostSession session);
        IMultiplayerMatchResults DisplayP1Disqualification(IMatchPlayer1 player1, IMatchPlayer2 player2, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
        IMultiplayerMatchResults DisplayP2Disqualification(IMatchPlayer1 player1, IMatchPlayer2 player2, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu);
        /// <summary>
        /// Returns the ITimeOutCombined whose Hide(oc) and Dispose are the only members shown for
        /// closing the time-out overlay.
        /// </summary>
        ITimeOutCombined DisplayTimeOut(IMatchPlayer1 player1, IMatchPlayer2 player2, Action oc);
        void EnableInput();
        /// <summary>
        /// EnterArena and FlyDownToTable return a PipelineToken, while EnterArenaForRematch returns
        /// nothing and reports only through oc.
        /// </summary>
        PipelineToken EnterArena(IMatchup matchup, bool rotated, Action oc);
        void EnterArenaForRematch(bool rotated, ScorerModel scorerModel, Action oc);
        PipelineToken FlyDownToTable(IMatchup matchup, ScorerModel scorerModel, Action oc);
        void GamePoint();
        void LetServe(Action oc);
        void MatchLost();
        void MatchPoint();
        void MatchWon();
        /// <summary>
        /// Player 1's serve views take both onReady and onTimeOut and return a ServeView. Player
        /// 2's return a ReceiveView with only an optional onReady, which defaults to null.
        /// </summary>
        ServeView Player1ToServe(Action onReady, Action onTimeOut);
        ServeView Player1ToServeForFirstTimeInGame(Action onReady, Action onTimeOut);
        ReceiveView Player2ToServe(Action onReady = null);
        ReceiveView Player2ToServeForFirstTimeInGame(Action onReady = null);
        void ReplayPoint(Action oc);
        void RestoreForPlayer1Serving();
        void RestoreForPlayer2Serving();
        void ShowWarningCardForPlayer1(Warnings warning);
        void ShowWarningCardForPlayer2(Warnings warning);
        void SuddenDeath();
        void SwitchToMainMenu();
        void TieBreak();
        void UpdateForMatchPlay();
        /// <summary>
        /// Takes the winner of the point as an int along with one Warnings value per player, so
        /// both warning cards can be refreshed in the same call as the score.
        /// </summary>
        void UpdateScores(int pointWinner, ISimpleScoreCard scoreCard, Warnings p1Warning, Warnings p2Warning, Action oc);
    }
}
