/*
 * Presents a mini-game selection screen for a room. KS builds the canvas, a textured back panel,
 * the selection list, the header and the images; JS animates them in, AP animates them out, and DR
 * releases what was built. JNE messages reach the base class's filter but pass only once the show
 * tween completes, because the flag is set true in that tween's completion callback.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DNF : QMF<FNF, JNE>, IAB
    {
        // Fields

        private readonly string _roomName;
        private readonly COF _roundInfo;
        private readonly LXE _session;
        private HAC _backSideGraphic;
        private OD _canvas;
        private TEB _headerText;
        private HM _mainMaterial;
        private BTE _miniGameSelectList;
        private PID _portrait;
        private PID _tempImage;

        // Constructor

        public DNF(string roomName, LXE session, COF roundInfo) : base(new FNF())
        {
            _roomName = roomName;
            _session = session;
            _roundInfo = roundInfo;
        }

        #region Interface implementations

        public override void AP(Action onCompleted)
        {
            TR.MB.ED().WB(0f);
            // onCompleted is handed to the panel tween rather than invoked here, and the exit uses
            // easeInQuad. The image fades and the header call are started right after the tween.
            ZH.QB(_backSideGraphic, null, iTween.EaseType.easeInQuad, null, null, 0.4f, (float)-NBG.SB, null,
                null, iTween.LoopType.none, onCompleted, null);
            _tempImage.XQ(0f, 0.4f);
            _portrait.XQ(0f, 0.4f);
            KID.GB();
            _headerText.MK();
        }

        #endregion

        protected override void JS(Action onTransitionComplete)
        {
            // The bounds 150 and 220 go to UM.KB, and its result is passed into the panel tween
            // through NG.BB.
            var randomDelay = UM.KB<NG>(NG.BB(150f), NG.BB(220f));
            ZH.QB(_backSideGraphic, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null,
                NG.BB(randomDelay), null, iTween.LoopType.none,
                () =>
                {
                    // Setting the flag here, not at the start of JS, keeps MQ discarding messages
                    // while the panel animates in. This override does not call the base JS, which
                    // would clear it.
                    IsExecutionAllowed = true;
                    onTransitionComplete();
                }, null);

            _tempImage.VQ(0.4f, 0.4f, true, null);
            _portrait.VQ(0f, 0.4f, true, null);
            TR.MB.FD().WB(0f);
            // This is the same room-name text as the header built in KS, formatted again from the
            // round info.
            var midText = XJ.BB(_roundInfo.CB.IB, new object[] { _roomName });
            KID.KB(midText, null);
            _headerText.NK();
        }

        protected override void DR()
        {
            IJ.AB(_canvas);
            IJ.AB(_portrait);
            IJ.AB(_miniGameSelectList);
            EM.AB<HM>(_mainMaterial);
        }

        protected override void KS()
        {
            _canvas = new AI(
                "MiniGameSelectHostView",
                null,
                EG.CB(new EG(0f, 0f)),
                null,
                null,
                OO + 1f
            );
            // The back panel must exist before the list, which takes it as its first argument, and
            // before the closing ZH.PB call that targets it.
            _backSideGraphic = CreateBackSideGraphic();
            _miniGameSelectList = new BTE(
                _backSideGraphic,
                5,
                _roomName,
                CPE<FNF>.RE,
                CPE<FNF>.TE,
                _session,
                _roundInfo
            );
            _headerText = new TEB(UE, XJ.BB(_roundInfo.CB.IB, new object[] { _roomName }), 0.5f);
            _mainMaterial = new IM(Dalvitro.Unity.TTT.Runtime.LQ.LO.BB, CPE<FNF>.TE.GB.JB, null).LB();
            _tempImage = PID.WX(null, _roundInfo.EB.IB, null, 80f, null, OG.BB(OG.BB(50f)), _canvas, 4f);

            LL picture = BPF.FB(_tempImage, _mainMaterial.OB, OOE.CB, default(IG), null, default(Vector3), 2f, 1f,
                "Picture", default(MM));
            _portrait = APF.QB(OG.BB(OG.BB(50f)), _canvas, 4f);
            // Places the picture relative to _tempImage: x is _tempImage.CN.DB minus picture.CN.DB
            // minus a converted 20, and y is a converted 20.
            picture.YL = IG.LB(new IG(_tempImage.CN.DB - picture.CN.DB - NG.BB(NG.BB(20f)), OG.BB(OG.BB(20f))));

            ZH.PB(_backSideGraphic, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
        }

        private HAC CreateBackSideGraphic()
        {
            // The panel material carries two textures and sets _XVert to 0.25 before HAC.XR builds
            // the panel on _canvas.
            var backSideMaterial = new Material(Dalvitro.Unity.TTT.Runtime.LQ.LO.JO.MB);
            backSideMaterial.SetTexture("_MainTex", Dalvitro.Unity.TTT.Runtime.LQ.KQ.OO.MO.AB);
            backSideMaterial.SetTexture("_SubTex", Dalvitro.Unity.TTT.Runtime.LQ.KQ.OO.MO.DB);
            backSideMaterial.SetFloat("_XVert", 0.250f);
            return HAC.XR(
                MG.CB(new MG(50f, 74f)),
                24,
                10,
                backSideMaterial,
                "Panel",
                _canvas,
                0f,
                null
            );
        }
    }
}
