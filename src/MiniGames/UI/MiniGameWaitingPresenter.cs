/*
 * Handles a waiting screen and closes it when the player continues, leaves or dismisses, or when
 * an opponent-left, connection-lost or match-aborted event arrives. Every path goes through
 * CloseWith, which disposes the subscriptions, unpauses, runs the chosen callback and then starts
 * the view's close animation.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace MiniGames.UI
{
    public sealed class MiniGameWaitingPresenter : PresenterBase<IMiniGameWaitingView>
    {
        private readonly Action _onLeave;
        private readonly Action _onContinue;
        /// <summary>
        /// Group passed with each of the three subscriptions; it is disposed in CloseWith and again
        /// in OnCleanup.
        /// </summary>
        private readonly SubscriptionGroup _subscriptions;

        public MiniGameWaitingPresenter(Action onContinue, Action onLeave, bool isModal) : base(isModal)
        {
            _onContinue = onContinue;
            _onLeave = onLeave;
            _subscriptions = new SubscriptionGroup();
            EventBus.Instance.Subscribe<OpponentLeftEvent>(OnOpponentLeft, _subscriptions);
            EventBus.Instance.Subscribe<ConnectionLostEvent>(OnConnectionLost, _subscriptions);
            EventBus.Instance.Subscribe<MatchAbortedEvent>(OnMatchAborted, _subscriptions);
        }

        public void HandleContinueInput()
        {
            // Continue is the only path that closes through AcceptView instead of CloseView.
            CloseWith(_onContinue, View.AcceptView);
        }

        public void HandleLeaveInput()
        {
            CloseWith(_onLeave, View.CloseView);
        }

        /// <summary>
        /// Dismiss runs the continue callback but closes with the plain close animation.
        /// </summary>
        public void HandleDismissInput()
        {
            CloseWith(_onContinue, View.CloseView);
        }

        private void CloseWith(Action action, Action<Action> closeView)
        {
            _subscriptions.Dispose();
            ((IPausableView)View).UnpauseGame();
            // The callback runs before the close animation starts, so it does not wait for the
            // view to finish closing.
            action.Invoke();
            Sequence.Start(closeView).Then(CloseEscape).Run(null);
        }

        private void Leave()
        {
            CloseWith(_onLeave, View.CloseView);
        }

        protected override void OnCleanup()
        {
            _subscriptions.Dispose();
        }

        /// <summary>
        /// All three events take the same path as the leave input.
        /// </summary>
        private void OnOpponentLeft(OpponentLeftEvent e)
        {
            Leave();
        }

        private void OnConnectionLost(ConnectionLostEvent e)
        {
            Leave();
        }

        private void OnMatchAborted(MatchAbortedEvent e)
        {
            Leave();
        }
    }
}
