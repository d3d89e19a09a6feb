/*
 * Forwards the results screen's continue, quit and restart requests to the callbacks given at
 * construction, and reports the screen name to analytics. Each request only invokes its stored
 * action, so what continuing or restarting does is decided entirely by whoever built the
 * presenter.
 */
namespace Dalvitro.Unity.TTT.UI.MatchResults {
    using System;
    using global::Dalvitro.Unity.TTT.Analytics;
    public class MatchResultsPresenter : Presenter<IMatchResultPresentable> {
        readonly string name;
        readonly Action onContinue;
        readonly Action onQuit;
        readonly Action onRestart;
        public MatchResultsPresenter(Action onContinue, Action onQuit, Action onRestart, string name) : base(true) {
            this.onContinue = onContinue;
            this.onQuit = onQuit;
            this.onRestart = onRestart;
            this.name = name;
        }
        /// <summary>
        /// Back maps onto restart when the quit/restart options are shown, and onto continue
        /// otherwise.
        /// </summary>
        public void RequestBack(bool displayQuitRestart) {
            if (displayQuitRestart) {
                RequestRestart();
                return;
            }
            RequestContinue();
        }
        public void RequestContinue() {
            onContinue();
        }
        public void RequestQuit() {
            onQuit();
        }
        public void RequestRestart() {
            onRestart();
        }
        public void TrackScreen() {
            Track.Screen(name);
        }
    }
}
