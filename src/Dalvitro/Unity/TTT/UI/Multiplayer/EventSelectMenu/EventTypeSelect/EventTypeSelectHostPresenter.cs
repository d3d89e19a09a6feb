/*
 * Presenter for the host's choice between versus and mini-games. Either request disables input and
 * waits for the view's AnimateOut to finish. It then disposes itself if auto-dispose applies (the
 * base gets true) and finally invokes the callback supplied by the outer host view. Running the
 * callback last lets the outer view swap screens only after this one has finished animating out.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.EventTypeSelect
{
    public class EventTypeSelectHostPresenter : Presenter<IEventTypeSelectHostPresentable>
    {
        private readonly Action onMiniGame;
        private readonly Action onVersus;

        public EventTypeSelectHostPresenter(Action onMiniGame, Action onVersus) : base(true)
        {
            this.onMiniGame = onMiniGame;
            this.onVersus = onVersus;
        }

        public IEventSelectGuestScreenData ScreenData
        {
            // A new EventTypeScreenData is built on every read.
            get { return new EventTypeScreenData(); }
        }

        public void RequestMiniGame()
        {
            View.DisableInput();
            Start.With(View.AnimateOut)
                 .Then(() =>
                 {
                     // Disposal runs before the callback, so the next screen starts with this
                     // presenter already torn down.
                     AutoDisposeIfRequired();
                     onMiniGame();
                 })
                 .Run();
        }

        public void RequestVersus()
        {
            View.DisableInput();
            Start.With(View.AnimateOut)
                 .Then(() =>
                 {
                     AutoDisposeIfRequired();
                     onVersus();
                 })
                 .Run();
        }
    }
}
