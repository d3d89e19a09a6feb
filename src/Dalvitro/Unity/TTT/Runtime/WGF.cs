/*
 * Builds one YHC label under a given object from the MB entry of an HRF set; the private
 * constructor means instances only come from HB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class WGF : RFB, IDisposable {
        private readonly HRF _messages;
        private WGF(HRF messages) {
            _messages = messages;
        }

        public static WGF HB(HRF fb) {
            return new WGF(fb);
        }

        public void GB(OD newButton) {
            // Name and text both come from the same MB entry, and the 192 by 66 size and the other
            // settings are fixed.
            var name = _messages.MB.IB;
            var text = _messages.MB.IB;
            YHC.XR(
                name, text, XGC.QB, null,
                NG.BB(NG.BB(46f)),
                newButton,
                MG.CB(new MG(192f, 66f)),
                null,
                2f + YHC.JU(0.1f),
                null, null, null,
                NG.BB(NG.BB(300f)),
                null,
                (GHC)7, (XHC)1, (ZHC)0,
                null, null, null,
                NG.BB(NG.BB(2.8f)),
                null, null, null, null, null, null,
                false);
        }

        public void Dispose() { }
    }
}
