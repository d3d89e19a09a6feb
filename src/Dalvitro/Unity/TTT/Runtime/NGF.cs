/*
 * Drives a match screen mostly by forwarding to an HGF presenter, which the constructor builds
 * from this object, the IJB UI, a new OGF and the DWF messages. NGF adds its own steps around a
 * few calls: XK runs RL before the presenter's XK, YK opens the match results window, and CL
 * records the current view in JL first.
 */
using System;


using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class NGF : EN, GJB, TFB, IDisposable {
        private readonly IJB _ui;
        private readonly DHB _windows;
        private readonly DWF _messages;
        private readonly HGF _presenter;
        private OD _currentView;

        public event Action<int> KJ;

        public OD JL {
            get { return _currentView; }
            private set { _currentView = value; }
        }

        public NGF(IJB ui, DHB wh, DWF mm) {
            _ui = ui;
            _windows = wh;
            _messages = mm;
            var front = new OGF();
            _presenter = new HGF(this, ui, front, mm);
        }

        public void WK() {
            ZC.WC.HB();
        }

        public void ML(Action callback) { }

        public void XK(Action onComplete) {
            DPD.IB();
            // RL only forwards to the presenter, so the presenter's RL runs before its XK starts.
            RL();
            _presenter.XK(_ui.BM.LB, onComplete);
        }

        public UGB YK(OEB player1, OEB player2, Action onComplete) {
            // WK runs before the window is built, and onComplete is passed for all three of the
            // window's callbacks, so each of them reaches the same onComplete.
            WK();
            var matchResult = _windows.CreateMatchResults(
                _ui.BM,
                player1,
                player2,
                VGF.HB(_messages.MatchResults),
                onComplete,
                onComplete,
                onComplete);
            matchResult.TO(null);
            IJ.BB(matchResult, this);
            return matchResult;
        }

        public void ZK() {
            ZC.WC.IB();
        }

        public void AL(QGB view, Action onReady) {
            _presenter.AL(view, onReady);
        }

        public void BL(Action callback) {
            _presenter.BL(callback);
        }

        public void RL() {
            _presenter.RL();
        }

        public void CL(NGD beginTurn, bool showImmediately, Action onComplete) {
            // JL is replaced before delegating, so it already holds the new view while the
            // presenter's CL runs.
            JL = ZHD.RC(NGD.ED.BD);
            _presenter.CL(beginTurn, showImmediately, onComplete);
            TX(beginTurn);
        }

        public WB DL(QGB view, Action onReady) {
            return _presenter.DL(view, onReady);
        }

        public void TL() {
            _presenter.TL();
        }

        private void TX(NGD beginTurn) {
        }
    }
}
