/*
 * A KVE splash with one text label under a root. The constructor stores the player name and DRF
 * texts and calls MDB, and NS builds the root and label. MS calls SM on the root and tweens the
 * label in, CP tweens it out with the caller's callback, and FR hands the root to IJ.AB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    using UnityEngine;

    using Dalvitro.Unity.TTT.DTO;

    public sealed class ZGF : KVE<NTF>, MGB, QCB, IDisposable {
        private readonly string _playerName;
        private readonly DRF _infos;
        private OD _root;
        private YHC _label;

        public ZGF(string playerName, DRF infos)
            : base(new NTF()) {
            // Both fields are set before MDB() so anything it runs can read them.
            _playerName = playerName;
            _infos = infos;
            MDB();
        }

        public void CP(Action callback) {
            NJ.EB(_label, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
            ZH.QB(_label, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)OG.BB(OG.BB(100f)), null, iTween.LoopType.none, callback, null);
        }

        protected override void MS(Action callback) {
            _root.SM(0f);
            NJ.TB(_label, null, Vector3.zero, 0.3f, iTween.EaseType.linear, callback);
            NJ.DB(_label, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            TR.MB.XC().WB(0f);
        }

        protected override void FR() {
            IJ.AB(_root);
        }

        protected override void NS() {
            _root = new AI("ForfeitSplash", null, EG.CB(new EG(0f, 0f)), null, null, 1f);
            // The DRF's AB text serves as the pattern and the player name as its argument, both
            // passed to XJ.BB.
            var text = XJ.BB(_infos.AB.IB, _playerName);
            _label = YHC.XR(
                "Text", text, XGC.QB, null,
                NG.BB(NG.BB(88f)),
                _root,
                MG.CB(new MG(480f, 240f)),
                null, null, null, null, null,
                NG.BB(NG.BB(920f)),
                null,
                (GHC)16, (XHC)1, (ZHC)4,
                8.666667f,
                null, null,
                NG.BB(NG.BB(3.52f)),
                null, null, null, null, null, null,
                false);
            _root.RM(0f);
        }
    }
}
