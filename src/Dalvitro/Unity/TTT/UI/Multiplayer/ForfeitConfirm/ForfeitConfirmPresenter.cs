/*
 * Decides how a forfeit confirmation closes: the player's choice, the countdown ending, or a
 * match-win or forfeit broadcast each picks one of two callbacks. Every path goes through
 * CloseView, which drops the subscriptions, disables input and runs the callback at once. It then
 * chains the view's close animation into auto-disposal.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.ForfeitConfirm {

    public class ForfeitConfirmPresenter : Presenter<IForfeitConfirmPresentable> {
        private readonly Action onClose;
        private readonly Action onContinue;
        private readonly ActionsToken eventsToken;

        public ForfeitConfirmPresenter(Action onContinue, Action onClose, bool autoDispose) : base(autoDispose) {
            this.onContinue = onContinue;
            this.onClose = onClose;
            eventsToken = new ActionsToken();
            // All three subscriptions share eventsToken, so one Dispose removes them together.
            Context.Eventing.SubscribeToEvent<P1WinsMatch>(e => OnCloseFromExternalEvent(), eventsToken);
            Context.Eventing.SubscribeToEvent<P2WinsMatch>(e => OnCloseFromExternalEvent(), eventsToken);
            Context.Eventing.SubscribeToEvent<P2Forfeits>(e => OnCloseFromExternalEvent(), eventsToken);
        }

        public void CountdownCompleted() {
            // Takes the continue path but closes with the countdown-end animation instead of
            // AnimateOut.
            CloseView(onContinue, View.PlayCountdownEndAnimation);
        }

        public void RequestClose() {
            CloseView(onClose, View.AnimateOut);
        }

        public void RequestContinue() {
            CloseView(onContinue, View.AnimateOut);
        }

        private void CloseView(Action targetAction, Action<Action> closeAction) {
            // Dropping the subscriptions first stops a broadcast that arrives during the animation
            // from starting a second close.
            eventsToken.Dispose();
            View.DisableInput();
            targetAction();
            Start.With(closeAction)
                .Then(AutoDisposeIfRequired)
                .Run();
        }

        private void OnCloseFromExternalEvent() {
            CloseView(onClose, View.AnimateOut);
        }

        protected override void OnDispose() {
            eventsToken.Dispose();
        }
    }
}
