/*
 * A PGF state that waits for a match. The constructor prepares an OTE request for the parent's
 * player, and OB sends it and starts a 2.5 second timer. Whichever of match, failure or timeout
 * arrives first hands the timer to IJ.AB. A match goes to the supplied callback, while failure and
 * timeout report through the parent and then ReturnToLobby moves to a ZJF state.
 */
using System;


namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class QGF : PGF {
        private readonly OTE _request;
        private readonly XIB _bridge;
        private readonly Action<XIB, DOE, Version> _onMatchReady;
        private readonly string _gameCode;
        private SG _timer;

        public QGF(CLF parent, XIB bridge, string gameCode, Action<XIB, DOE, Version> callback)
            : base(parent) {
            _bridge = bridge;
            _gameCode = gameCode;
            _onMatchReady = callback;
            var player = OOE.AB(parent.PB);
            _request = new OTE(player, OnMatchReceived, OnWaitTimeout, OnRequestFailed);
        }

        /// <summary>
        /// Left empty, so while this state is active, messages and player lists are not forwarded
        /// to the parent as they are in PGF.
        /// </summary>
        public override void MB(NDG message) {
        }

        public override void NB(HOE[] players) {
        }

        public override void OB() {
            _request.LB(_bridge, 2);
            _timer = new SG(2.5f, OnWaitTimeout);
            _timer.MB();
        }

        public override void QB() {
            _request.Dispose();
            IJ.AB(_timer);
        }

        private void OnMatchReceived(USE match, Version version) {
            IJ.AB(_timer);
            var result = OOE.BB(match);
            _onMatchReady(_bridge, result, version);
        }

        private void OnRequestFailed(string errorMessage, Version version) {
            IJ.AB(_timer);
            AB.WB(errorMessage, version, ReturnToLobby);
        }

        private void OnWaitTimeout() {
            IJ.AB(_timer);
            AB.RB.HS(_gameCode, ReturnToLobby);
        }

        private void ReturnToLobby() {
            _bridge.GC();
            TB(new ZJF(AB));
        }
    }
}
