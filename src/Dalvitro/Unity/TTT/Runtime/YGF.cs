/*
 * A KVE splash that shows a picture and a text label under one root. The constructor loads the
 * picture asset and calls MDB. NS builds the root, picture and label, then calls RM on the root.
 * MS calls SM on the root and runs the label and picture tweens in, CP runs them out, and FR hands
 * the root to IJ.AB and calls MB on the asset.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    using UnityEngine;

    using Dalvitro.Unity.TTT.DTO;

    public sealed class YGF : KVE<NTF>, MGB, QCB, IDisposable {
        private readonly HM _pictureAsset;
        private readonly YJF _infos;
        private LL _picture;
        private OD _root;
        private YHC _label;

        public YGF(YJF infos)
            : base(new NTF()) {
            _infos = infos;
            // Assigned together with _infos before MDB() below, so anything MDB runs can already
            // use the asset and the label text.
            _pictureAsset = new IM(TE.QE.BB, LQ.KQ.DQ.EB, null).LB();
            MDB();
        }

        public void CP(Action callback) {
            NJ.EB(_label, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
            // The callback is passed only to this label tween, not to the picture's; both use 0.4
            // seconds with easeInQuad.
            ZH.QB(_label, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)OG.BB(OG.BB(100f)), null, iTween.LoopType.none, callback, null);
            NJ.EB(_picture, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
            ZH.QB(_picture, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)OG.BB(OG.BB(300f)), null, iTween.LoopType.none, null, null);
        }

        protected override void MS(Action callback) {
            _root.SM(0f);
            NJ.TB(_label, null, Vector3.zero, 0.3f, iTween.EaseType.linear, callback);
            NJ.DB(_label, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            NJ.DB(_picture, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            TR.MB.XC().WB(0f);
        }

        protected override void FR() {
            IJ.AB(_root);
            _pictureAsset.MB();
        }

        protected override void NS() {
            _root = new AI("DisqualificationSplash", null, EG.CB(new EG(0f, 0f)), null, null, 1f);
            // The picture sits at z -10, is 401 by 234, and uses the loaded asset's OB.
            _picture = JVF.FB(_root, _pictureAsset.OB, null, MG.CB(new MG(401f, 234f)), null, new Vector3(0f, 0f, -10f), 1f, 1f, "Picture", default(MM));
            var text = _infos.AB.IB;
            _label = YHC.XR(
                "Text", text, XGC.QB, null,
                NG.BB(NG.BB(77f)),
                _root,
                MG.CB(new MG(480f, 295f)),
                null,
                2f + YHC.JU(0.1f),
                null, null, null,
                NG.BB(NG.BB(900f)),
                null,
                (GHC)16, (XHC)1, (ZHC)5,
                7.5833335f,
                null, null,
                NG.BB(NG.BB(3.0800002f)),
                null, null, null, null, null, null,
                false);
            _root.RM(0f);
        }
    }
}
