/*
 * Builds one YHC label under a given object from the CB entry of an HRF set; the private
 * constructor means instances only come from HB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class UGF : RFB, IDisposable {
        private readonly HRF _messages;
        private UGF(HRF messages) {
            _messages = messages;
        }

        public static UGF HB(HRF fb) {
            return new UGF(fb);
        }

        public void GB(OD closeButton) {
            // Name and text both come from the same CB entry, and the 192 by 70 size and the other
            // settings are fixed.
            var name = _messages.CB.IB;
            var text = _messages.CB.IB;
            YHC.XR(
                name, text, XGC.QB, null,
                NG.BB(NG.BB(90f)),
                closeButton,
                MG.CB(new MG(192f, 70f)),
                null,
                2f + YHC.JU(0.1f),
                null, null, null,
                NG.BB(NG.BB(300f)),
                null,
                (GHC)7, (XHC)1, (ZHC)5,
                null, null, null,
                NG.BB(NG.BB(4f)),
                null, null, null, null, null, null,
                false);
        }

        public void Dispose() { }
    }
}
