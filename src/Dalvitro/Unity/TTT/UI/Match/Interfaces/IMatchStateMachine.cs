/*
 * Exposes the match's states as 15 read-only properties, one per concrete state type. It moves
 * between them either through the general TransitionTo, which takes any IMatchState, or through
 * named TransitionTo_ methods that carry the data a state needs, such as names, score cards and
 * serve flags.
 */
#region

using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Match.CommonStates;

#endregion

namespace Dalvitro.Unity.TTT.UI.Match.Interfaces
{
    public interface IMatchStateMachine
    {

        BetweenGamesState BetweenGamesState { get; }
        P1DisqualifiedState P1DisqualifiedState { get; }
        P2DisqualifiedState P2DisqualifiedState { get; }
        ForfeitState ForfeitState { get; }
        MatchStartingState MatchStartingState { get; }
        MatchWonState MatchWonState { get; }
        MultiplayerMenuState MultiplayerMenuState { get; }
        NetworkFailedState NetworkFailedState { get; }
        OutOfSyncState OutOfSyncState { get; }
        RallyingState RallyingState { get; }
        CommonStates.ReceivingState ReceivingState { get; }
        RematchStartingState RematchStartingState { get; }
        ServingState ServingState { get; }
        TimeOutState TimeOutState { get; }
        WaitingToStartTheMatchState WaitingToStartTheMatchState { get; }
        /// <summary>
        /// Accepts any IMatchState instance, unlike the named methods, which pick a specific state
        /// and pass it arguments.
        /// </summary>
        void TransitionTo(IMatchState newState);
        /// <summary>
        ///     for when a new game starts
        /// </summary>
        void TransitionTo_BetweenGames(string winnersName);
        void TransitionTo_Forfeit(string forfeitersName);
        void TransitionTo_MatchAborted();
        /// <summary>
        ///     for when first matchup intro begins
        /// </summary>
        void TransitionTo_MatchStarting();
        /// <summary>
        /// Only the match-won transition takes both a score card and the winner's name. The
        /// between-games transition takes the name alone.
        /// </summary>
        void TransitionTo_MatchWon(ISimpleScoreCard scoreCard, string winnersName);
        void TransitionTo_MultiplayerMenu();
        void TransitionTo_NetworkFailed();
        void TransitionTo_OutOfSync();
        void TransitionTo_P1Disqualified();
        void TransitionTo_P2Disqualified();
        void TransitionTo_Rallying();
        void TransitionTo_Receiving();
        /// <summary>
        /// Receiving and Serving each have a parameterless overload and one that takes
        /// firstServeInGame and newServer flags.
        /// </summary>
        void TransitionTo_Receiving(bool firstServeInGame, bool newServer);
        /// <summary>
        ///     for when a new matchup intro begins
        /// </summary>
        void TransitionTo_RematchStarting();
        void TransitionTo_Serving();
        void TransitionTo_Serving(bool firstServeInGame, bool newServer);
        /// <summary>
        /// The parameter type limits the state handed in to ones that implement ResumeFromTimeOut.
        /// </summary>
        void TransitionTo_TimeOut(ICanResumeFromTimeOut returnState);
        void TransitionTo_WaitingToStartMatch();
    }
}
