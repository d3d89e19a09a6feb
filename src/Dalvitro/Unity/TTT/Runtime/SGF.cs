/*
 * Shows a dialogue with a fade as a KVE panel at depth QO, which is set to 90. NS builds the MKF
 * dialogue one unit above QO, MS opens it and creates the fade, and CP closes both. CP therefore
 * needs NS and MS to have run, since it uses the dialogue and fade they assign.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    using Dalvitro.Unity.TTT.DTO;

    public sealed class SGF : KVE<MWF>, LGB, RGF, ZDB, QCB, IDisposable {
        private readonly OFB _group;
        private readonly AKF _content;
        private MKF _dialogue;
        private BPD.APD _fade;

        public SGF(MWF mwf, OFB dialogueGroup, AKF dialogueGroupView)
            : base(mwf) {
            _group = dialogueGroup;
            _content = dialogueGroupView;
            mwf.RD = this;
            NDB(mwf.CG);
            QO = 90f;
        }

        public void CP(Action callback) {
            LDB();
            _fade.CB(0f, 0.4f);
            _dialogue.CR(callback);
            TR.MB.FD().WB(0f);
        }

        protected override void MS(Action callback) {
            _dialogue.JBB(callback);
            _fade = BPD.BB(0f, 0.4f, 0.93f, QO, null, null);
            TR.MB.PB().WB(0f);
        }

        protected override void FR() {
            IJ.AB(_fade);
        }

        protected override void NS() {
            var message = _content.AB.IB;
            // For the OFB.AB group the message comes from BB instead of AB; the speaker always
            // comes from DB.
            if (_group == OFB.AB) {
                message = _content.BB.IB;
            }
            var depth = QO + 1f;
            var speaker = _content.DB.IB;
            _dialogue = MKF.XR(
                16,
                10,
                new GKF(speaker, message, YE.CG, NG.BB(NG.BB(500f)), false, XQD.AB, null),
                null,
                null,
                null,
                depth,
                "Dialogue");
        }
    }
}
