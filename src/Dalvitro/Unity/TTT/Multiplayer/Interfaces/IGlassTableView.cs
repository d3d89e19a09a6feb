/*
 * Glass table event view. It extends the shared event view with ball events, a table display,
 * extra time, a countdown, score mood, the forfeit flow, result screens and the host and guest
 * menus. Every result screen returns IMultiplayerMatchResults and takes separate Actions to
 * continue to the next match, quit, or go to the main menu, so the caller decides what each exit
 * does.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IGlassTableView : IEventView
    {
        /// <summary>
        /// The ball events are asymmetric: player one gets glass, near-side and out-of-bounds
        /// events, while player two gets only a glass hit.
        /// </summary>
        event Action OnP1BallHitGlass;
        event Action OnP1BallHitNearSide;
        event Action OnP1BallOutOfBounds;
        event Action OnP2BallHitGlass;
        IGlassTableTable Table { get; }

        void DisplayExtraTime(int duration,
                              Action oc);

        /// <summary>
        /// Takes the forfeiting player's name as a plain string and no scores, unlike the
        /// score-based result screens.
        /// </summary>
        IMultiplayerMatchResults DisplayForfeit(ISession session,
                                                string forfeitersName,
                                                IMultiPlayer player1,
                                                IMultiPlayer player2,
                                                Action onContinueToNextMatch,
                                                Action onQuit,
                                                Action onContinueToMainMenu);

        void DisplayForfeitConfirmation(Action onClose);
        /// <summary>
        /// The loser and winner variants share one signature, so the caller picks which to call;
        /// both receive the raw uint scores of each side.
        /// </summary>
        IMultiplayerMatchResults DisplayMatchResultsForLoser(ISession session,
                                                             IMultiPlayer player1,
                                                             IMultiPlayer player2,
                                                             uint p1Score,
                                                             uint p2Score,
                                                             Action onContinueToNextMatch,
                                                             Action onQuit,
                                                             Action onContinueToMainMenu);

        IMultiplayerMatchResults DisplayMatchResultsForWinner(ISession session,
                                                              IMultiPlayer player1,
                                                              IMultiPlayer player2,
                                                              uint p1Score,
                                                              uint p2Score,
                                                              Action onContinueToNextMatch,
                                                              Action onQuit,
                                                              Action onContinueToMainMenu);

        /// <summary>
        /// Each menu call returns a selection interface matching the session role passed in: guest
        /// or host.
        /// </summary>
        IEventSelectGuest DisplayMultiplayerMenuGuest(IGuestSession session);
        IEventSelectHost DisplayMultiplayerMenuHost(IHostSession session);
        void HideForfeitButton();
        void Prepare();
        /// <summary>
        /// Takes both scores and the remaining time as a normalised float; ResetScoreMood is the
        /// matching call without arguments.
        /// </summary>
        void ReflectScoreMood(uint p1,
                              uint p2,
                              float normalisedTimedRemaining);

        void ResetScoreMood();
        /// <summary>
        /// StartCountdown takes an Action; StopCountdown takes none.
        /// </summary>
        void StartCountdown(Action oc);
        void StopCountdown();
        void SwitchToMainMenu(Action oc);
        void TimesUp(Action oc);
        void DisplayHUD();
    }
}
