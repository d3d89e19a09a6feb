/*
 * Builds one YHC label under a given object from the AB entry of an HRF set; instances only come
 * from HB, and NGF.YK builds one from the match results messages.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class VGF : RFB, IDisposable {
        private readonly HRF _messages;
        private VGF(HRF messages) {
            _messages = messages;
        }

        public static VGF HB(HRF fb) {
            return new VGF(fb);
        }

        public void GB(OD closeButton) {
            var name = _messages.AB.IB;
            var text = _messages.AB.IB;
            YHC.XR(
                name, text, XGC.QB, null,
                NG.BB(NG.BB(44f)),
                closeButton,
                MG.CB(new MG(196f, 65f)),
                null,
                2f,
                null, null, null,
                NG.BB(NG.BB(325f)),
                null,
                (GHC)7, (XHC)1, (ZHC)0,
                10.56f,
                null, null,
                NG.BB(NG.BB(2.816f)),
                null, null,
                0.84f,
                null, null, null,
                false);
        }

        public void Dispose() { }
    }
}
