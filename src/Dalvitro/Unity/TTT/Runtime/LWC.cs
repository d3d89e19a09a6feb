/*
 * Runs a camera-and-card transition. XB chains zoom-out, container, card and button steps, and CC
 * jumps straight to the same end placement without tweening. startFov is saved by ZoomOut or CC,
 * and ZB tweens back to it. unityCameraLeft is moved under the Container root, and YB takes it
 * back out. GC creates UB, leftCardView and WB, so it must run before XB, CC, BC or EC.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LWC : IDisposable
    {
        private readonly UCB button;
        private readonly LM unityRoot;
        private readonly int zoomOutFov;
        private readonly Action onLeftClick;
        private readonly Action onRightAnimation;
        private readonly Action onLeftAppearAnimation;
        private readonly Action onPortfolioSelect;
        private readonly Action exitCroplineAction;
        private readonly MUC stateController;
        private readonly Func<string> GetPlayer;
        private readonly Vector3 center;

        private float startFov;

        private HOD unityCameraLeft;
        private YWC leftCardView;
        private EEB newPlayerCard;

        private OD PlayerCard;
        private HM _leftCardController;

        public VWC UB { get; private set; }

        public OD VB { get; private set; }

        public WGB WB { get; private set; }

        public LWC(OD cameraLeftRoot, MUC stateController, HOD cameraLeft, UCB button,
            Action onLeftClick, Action onLeftAppearAnimation, Action onRightAnimation, Action exitCroplineAction,
            Action onPortfolioSelect, Func<string> getPlayer
        )
        {
            this.stateController = stateController;
            this.unityCameraLeft = cameraLeft;
            this.button = button;
            this.onLeftClick = onLeftClick;
            this.onLeftAppearAnimation = onLeftAppearAnimation;
            this.onRightAnimation = onRightAnimation;
            this.exitCroplineAction = exitCroplineAction;
            this.onPortfolioSelect = onPortfolioSelect;
            this.GetPlayer = getPlayer;

            VB = new LM("CareerView", cameraLeftRoot, null);
            // Both values are chosen per slot through UM.KB. center is the Container's final local
            // position, and zoomOutFov is the FOV that ZoomOut tweens to and CC sets directly.
            center = UM.KB<Vector3>(new Vector3(2.94f, 4.881f, -14.152f), new Vector3(2.94f, 4.881f, -14.152f), new Vector3(2.9f, 4.91f, -14.152f), new Vector3(3.2f, 4.91f, -14.152f), null, null, null, null, null, new Vector3(3.15f, 4.91f, -14.152f));
            zoomOutFov = UM.KB<int>(38, 38, 42, 38, null, null, null, null, null, 32);
            // Container is created under cameraLeft's BM at that moment; CC and AnimateContainer
            // later move the camera under it.
            unityRoot = new LM("Container", cameraLeft.BM, null);
        }

        /// <summary>
        /// Steps run in the order listed, with HB values of 2.7, 0.7 and 0.8 between the groups.
        /// AnimateButton takes an Action through GB, and onComplete comes last. UB.DC and
        /// leftCardView.PB are read when the chain is built, so GC must have run first.
        /// </summary>
        public void XB(Action onComplete)
        {
            OOD.GB();

            Dalvitro.Unity.TTT.Runtime.KC.EB(ZoomOut)
                .GB(AnimateContainer)
                .HB(2.7f)
                .GB(KC)
                .GB(UB.DC)
                .HB(0.7f)
                .GB(leftCardView.PB)
                .HB(0.8f)
                .GB(JC)
                .GB(AnimateButton)
                .GB(onComplete)
                .FB(null);
        }

        /// <summary>
        /// The camera is given Container's own BM before Container goes to IJ.AB, so the camera is
        /// not left under it. LC and FC then run.
        /// </summary>
        public void YB()
        {
            unityCameraLeft.BM = ((QD)unityRoot).BM;

            IJ.AB(unityRoot);

            LC();
            FC();
        }

        /// <summary>
        /// Tweens the FOV from its current value back to startFov over 2.7 and moves EB and HB to
        /// playerData.EB and FB. postAction is attached only to the HB move.
        /// </summary>
        public void ZB(UVC playerData, Action postAction)
        {
            NJ.JB((OD)YF.BB(FOD.BOD.EB, startFov, 2.7f, 0f,
                    iTween.EaseType.easeInOutQuad, "Zoom", null
                ), null, iTween.EaseType.easeInOutQuad, null, null,
                playerData.EB, 2.7f, null, null, null, null, iTween.LoopType.none, null, null
            );

            NJ.JB(FOD.BOD.HB, null, iTween.EaseType.easeInOutQuad, null, null,
                playerData.FB, 2.7f, null, null, null, null, iTween.LoopType.none, postAction, null
            );
        }

        public void AC()
        {
            LC();

            BC();

            button.OB(null);

            OOD.GB();

            stateController.LB();
        }

        public void BC()
        {
            leftCardView.QB();
        }

        /// <summary>
        /// Does the same as ZoomOut plus AnimateContainer, but without tweening. It saves startFov,
        /// sets both camera positions and zoomOutFov, places the camera under Container at an
        /// offset taken from the collider size, and gives Container its final center, rotation and
        /// 0.31 scale. For example, a collider size of (2, 4, 1) gives a camera offset of (4, -2,
        /// -1).
        /// </summary>
        public void CC(Action playerMoveEvent = null)
        {
            startFov = FOD.BOD.EB.JN;

            FOD.BOD.HB.CM = new Vector3(1.539f, 2.121f, -14.98f);
            ((QD)FOD.BOD.EB).CM = new Vector3(1.47f, 6.8f, -12f);
            FOD.BOD.EB.JN = zoomOutFov;

            var targetScale = ((ND)unityCameraLeft.WW).TL.GetComponent<BoxCollider>().size;

            unityCameraLeft.BM = unityRoot;
            unityCameraLeft.CM = new Vector3(targetScale.y, -(targetScale.y / 2), -(targetScale.x / 2));
            unityCameraLeft.EM = ZJ.KB(Vector3.zero);

            ((QD)unityRoot).CM = center;
            ((QD)unityRoot).EM = ZJ.KB(new Vector3(10.696f, 103.694f, 329.436f));
            ((QD)unityRoot).FM = new Vector3(.31f, .31f, .31f);

            UB.FC();
            leftCardView.RB();

            ZF.BB(playerMoveEvent);
        }

        /// <summary>
        /// Shows the unlock card with QO set to 20, then builds a chain from KC.CB(2.5f) that runs
        /// FC and the card's RO, followed by ZC.WC.IB. When the card closes, OnNewPlayerCardClosed
        /// calls JC and ZC.WC.IB again.
        /// </summary>
        public void DC(WGB wG35)
        {
            newPlayerCard = MD.DB<AHB>().CreateUnlockNewPlayerCard(new IEB(), wG35, OnNewPlayerCardClosed);
            ((QCB)newPlayerCard).QO = 20f;
            ((QCB)newPlayerCard).SO(null);

            Dalvitro.Unity.TTT.Runtime.KC.CB(2.5f).EB(FC, ((QCB)newPlayerCard).RO)
                .GB(ZC.WC.IB)
                .FB(null);
        }

        /// <summary>
        /// Each created object goes to IJ.AB, and the controller goes to EM.AB&lt;HM&gt;.
        /// unityCameraLeft is the only field set to null.
        /// </summary>
        public void Dispose()
        {
            IJ.AB(unityRoot);
            EM.AB<HM>(_leftCardController);

            unityCameraLeft = null;

            IJ.AB(UB);
            IJ.AB(leftCardView);
            IJ.AB(PlayerCard);
            IJ.AB(VB);
            IJ.AB(newPlayerCard);
            IJ.AB(WB);
        }

        public void EC()
        {
            leftCardView.SB();
        }

        public void FC()
        {
            OOD.GB();

            stateController.LB();
        }

        /// <summary>
        /// Builds PlayerCard under VB, turns it 180 through YJ.RB and hands it the left card
        /// controller. It then creates UB with three callbacks, leftCardView from storage built
        /// with onLeftClick and onLeftAppearAnimation, and WB with MM set to minus VHG.PB.
        /// </summary>
        public void GC()
        {
            PlayerCard = LQ.CO.RN.VB.BB(null, null, null, null, null, VB, null, false);

            _leftCardController = new IM(LQ.LO.LB, LQ.KQ.ZO.WG, null).LB();

            PlayerCard.NM = .02f;

            YJ.RB(PlayerCard, 180f);
            FK.DB(PlayerCard, _leftCardController);

            UB = new VWC(onRightAnimation, exitCroplineAction, onPortfolioSelect);

            BAB storage = MD.DB<FBB>().BC(onLeftClick, onLeftAppearAnimation);

            leftCardView = new YWC(storage);

            WB = MD.DB<AHB>().TempWidgets.CreatePlayerCard(ZGC.IB((HEB)new IEB()),
                "PlayerCard", null, null, 0f, YGC.BB
            );

            ((OD)WB).MM = (float)(-VHG.PB);
        }

        public void HC(Action onComplete)
        {
            NJ.JB(unityCameraLeft.YW(), .0f, iTween.EaseType.easeInOutQuad, false, null,
                new Vector3(.94f, unityCameraLeft.MM, -3.05f), .25f, null, null, null, null, iTween.LoopType.none, onComplete, null
            );
        }

        /// <summary>
        /// Runs KC, EC, the button's QB and JC one after another, with none of the HB gaps that XB
        /// uses.
        /// </summary>
        public void IC()
        {
            KC();
            EC();
            button.QB();
            JC();
        }

        /// <summary>
        /// MC runs before stateController.KB, while FC and AC call stateController.LB instead.
        /// </summary>
        public void JC()
        {
            MC();
            stateController.KB();
        }

        public void KC()
        {
            FOD.BOD.FB.GX(-.06f, null, .0f);
        }

        /// <summary>
        /// The optional action runs before FB.JX is called, not when it finishes.
        /// </summary>
        public void LC(Action action = null)
        {
            action?.Invoke();
            FOD.BOD.FB.JX(0f, 0.5f, null);
        }

        /// <summary>
        /// Passes the string from GetPlayer to OOD.DB; the other paths in this class call OOD.GB.
        /// </summary>
        public void MC()
        {
            OOD.DB(GetPlayer());
        }

        /// <summary>
        /// Both tweens use 0.6 and 2.3. HB follows a path through (1.539, 1.5, -9) to newPos, whose
        /// y is 2.121 or 2.46 depending on which UM.KB slot applies.
        /// </summary>
        private void ZoomOut()
        {
            startFov = FOD.BOD.EB.JN;

            var newPos = UM.KB<Vector3>(new Vector3(1.539f, 2.121f, -14.98f),
                null, null, null, null, null, null, null, null,
                new Vector3(1.539f, 2.46f, -14.98f)
            );

            NJ.JB(FOD.BOD.HB, .6f, iTween.EaseType.easeInOutQuad, false,
                new[] { new Vector3(1.539f, 1.5f, -9f), newPos }, null, 2.3f,
                null, null, null, null, iTween.LoopType.none, null, null
            );

            NJ.JB((OD)YF.BB(FOD.BOD.EB, zoomOutFov, 2.3f, .6f,
                iTween.EaseType.easeInOutQuad, "Zoom", null
            ), .6f, iTween.EaseType.easeInOutQuad, false, null,
            new Vector3(1.47f, 6.8f, -12f), 2.3f, null, null, null, null, iTween.LoopType.none, null, null);
        }

        /// <summary>
        /// The camera moves under Container while Container is set to oldPos minus newPos, so their
        /// sum equals the camera's old local position. With oldPos (1, 0, 0) and a collider of (2,
        /// 4, 1), newPos is (4, -2, -1) and Container is at (-3, 2, 1). The chained tweens then
        /// scale Container to 0.31, rotate it, move it to ZJ.IB(center, 5.15), and finally move it
        /// to center.
        /// </summary>
        private void AnimateContainer()
        {
            var oldPos = unityCameraLeft.CM;
            var targetScale = ((ND)unityCameraLeft.WW).TL.GetComponent<BoxCollider>().size;
            var newPos = new Vector3(targetScale.y, -(targetScale.y / 2), -(targetScale.x / 2));

            unityCameraLeft.CM = newPos;
            unityCameraLeft.BM = unityRoot;

            ((QD)unityRoot).CM = oldPos - newPos;

            var scaled = NJ.UB(unityRoot, 1.5f, new Vector3(.31f, .31f, .31f), 1.2f,
                iTween.EaseType.easeInOutQuad, iTween.LoopType.none, null
            );

            var rotated = NJ.SB(scaled, 1.5f, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none,
                .0f, null, 10.696f, 103.694f, 329.436f, null
            );

            var moved = NJ.JB(rotated, 1.5f, iTween.EaseType.easeInOutQuad, false, null,
                ZJ.IB(center, 5.15f), .0f, null, null, null, null, iTween.LoopType.none, null, null
            );

            NJ.JB(moved, 2.9f, iTween.EaseType.easeOutQuad, false, null,
                center, .8f, null, null, null, null, iTween.LoopType.none, null, null
            );
        }

        private void AnimateButton(Action action)
        {
            button.QB(.0f, action);
        }

        private void OnNewPlayerCardClosed()
        {
            JC();

            ZC.WC.IB();
        }
    }
}
