/*
 * Drives a career screen's 3D scene, camera and UI through a set of show, transition and teardown
 * steps, with the button callbacks and the title lookup supplied by the caller. The constructor
 * only stores inputs and builds the "CareerView" root view. FC must run before WB, BC, AC, DC, HC
 * or Dispose, since only FC assigns TB and _leaderboard. BC snaps the cameras and model to the end
 * state that WB's animated steps reach. Both BC and ZoomCameraOut save the camera zoom before
 * changing it, and YB later tweens back to that saved value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class FSC : IDisposable
    {
        private readonly GLD _cameraAsync;
        /// <summary>
        /// Fixed at construction. Used as the zoom target by both BC and ZoomCameraOut, so the
        /// instant and animated paths end at the same zoom.
        /// </summary>
        private readonly int _maxAsyncZoomAmount;
        private readonly Action _onCareerUiBackButtonClicked;
        private readonly Action _onCareerUiLevelPlayButtonClicked;
        private readonly Action _onCareerUiPlayButtonClicked;
        private readonly Action _onCloseButtonClicked;
        private readonly Action _onResetButtonClicked;
        private readonly POC _runtime;
        private readonly Func<string> _getScreenTitleTranslation;
        private readonly Vector3 _genericAsyncInitialPosition;
        /// <summary>
        /// Holds the zoom read from LLD.HLD.EB before BC or ZoomCameraOut replaces it. If YB runs
        /// before either of them, it tweens toward the float default of 0.
        /// </summary>
        private float _genericAsyncInitialZoom;
        private NLD _generic;
        private ZSC _leaderboard;
        private QW _newProfileCardPlayer;
        private QD _trash;
        private SM _trashMaterial;
        private QD _uiView;

        public FSC(
            QD ownerView,
            POC runtime,
            NLD generic,
            GLD camera,
            Action onCareerUiPlayButtonClicked,
            Action onCareerUiBackButtonClicked,
            Action onResetButtonClicked,
            Action onCloseButtonClicked,
            Action onCareerUiLevelPlayButtonClicked,
            Func<string> getScreenTitleTranslation)
        {
            _runtime = runtime;
            _generic = generic;
            _cameraAsync = camera;
            _onCareerUiPlayButtonClicked = onCareerUiPlayButtonClicked;
            _onCareerUiBackButtonClicked = onCareerUiBackButtonClicked;
            _onResetButtonClicked = onResetButtonClicked;
            _onCloseButtonClicked = onCloseButtonClicked;
            _onCareerUiLevelPlayButtonClicked = onCareerUiLevelPlayButtonClicked;
            _getScreenTitleTranslation = getScreenTitleTranslation;
            _uiView = new WM("CareerView", ownerView, null);
            _genericAsyncInitialPosition = GN.KB(new Vector3(2.59f, 4.881f, -14.152f), new Vector3(2.51f, 4.97f, -14.152f));
            _maxAsyncZoomAmount = GN.KB(38, 42);
        }

        /// <summary>
        /// Stays null until FC runs, so WB, BC and HC depend on FC having been called first.
        /// </summary>
        public USC TB { get; private set; }

        public QD UB
        {
            get
            {
                return _uiView;
            }

            private set
            {
                _uiView = value;
            }
        }

        public KZ VB
        {
            get;
            private set;
        }

        public void WB(Action onHalfTransition)
        {
            SLD.GB();
            // TB.DC and _leaderboard.PB are read when the chain is built, so both must already
            // exist. The caller's callback is the second-to-last step, after ReturnCamera.
            MC.EB(ZoomCameraOut).GB(AnimateGenericModel).HB(2.7f).GB(JC).GB(TB.DC).HB(0.7f).GB(_leaderboard.PB).HB(0.8f).GB(IC).GB(ReturnCamera).GB(onHalfTransition).FB(null);
        }

        public void XB()
        {
            KC();
            EC();
        }

        public void YB(ORC player, Action onComplete)
        {
            VMD async = LLD.HLD.EB;

            float asyncZoomDuration = 2.7f;

            // Zooms back to the value saved earlier, over 2.7 seconds, while both camera targets
            // move to the player's EB and FB positions. Only the HB tween gets onComplete.
            VL async2 = GG.BB(async, _genericAsyncInitialZoom, asyncZoomDuration, 0, iTween.EaseType.easeInOutQuad, "Zoom", null);

            ZJ.JB(async2, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3?(player.EB), new float?(2.7f), null, null, null);

            ZJ.JB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3?(player.FB), new float?(2.7f), null, null, null, null, iTween.LoopType.none, onComplete);
        }

        public void ZB()
        {
            // Runs the same last two steps as EC. It also hides the leaderboard and passes null to
            // the camera's MB.
            KC();
            AC();
            _cameraAsync.MB(null);
            SLD.GB();
            _runtime.LB();
        }

        public void AC()
        {
            _leaderboard.QB();
        }

        public void BC(Action generic = null)
        {
            _genericAsyncInitialZoom = LLD.HLD.EB.CN;
            // These positions and this zoom match the end points of ZoomCameraOut. The model's
            // scale, rotation and position match AnimateGenericModel's targets, so this skips the
            // animation and lands on the same final state.
            LLD.HLD.HB.VL = new Vector3(1.539f, 2.121f, -14.98f);
            LLD.HLD.EB.VL = new Vector3(1.47f, 6.8f, -12f);
            LLD.HLD.EB.CN = _maxAsyncZoomAmount;
            _generic.YL = new Vector3(0.31f, 0.31f, 0.31f);
            _generic.XL = LK.KB(new Vector3(10.696f, 103.694f, 329.436f));
            _generic.VL = _genericAsyncInitialPosition;
            TB.FC();
            _leaderboard.RB();
            HG.BB(generic);
        }

        public void CC(KZ card)
        {
            // OnNewPlayerCardClosed is passed as the close callback, so IC and BD.YC.IB run again
            // once the card is dismissed.
            _newProfileCardPlayer = OD.DB<OZ>().CreateUnlockNewPlayerCard(new VW(), card, OnNewPlayerCardClosed);
            _newProfileCardPlayer.TI = 20;
            _newProfileCardPlayer.VI(null);
            // After the 2.5 argument, EC and the card's UI are chained together, followed by
            // BD.YC.IB.
            MC.CB(2.5f).EB(EC, _newProfileCardPlayer.UI).GB(BD.YC.IB).FB(null);
        }

        public void Dispose()
        {
            // The model received from the caller is only dereferenced here. The material and every
            // object this class created are handed to PM.AB or UJ.AB instead.
            PM.AB(_trashMaterial);
            _generic = null;
            UJ.AB(TB);
            UJ.AB(_leaderboard);
            UJ.AB(_trash);
            UJ.AB(UB);
            UJ.AB(_newProfileCardPlayer);
            UJ.AB(VB);
        }

        public void DC()
        {
            _leaderboard.SB();
        }

        public void EC()
        {
            SLD.GB();
            _runtime.LB();
        }

        public void FC()
        {
            // The trash object is parented to UB, which the constructor created, so it can be
            // built only after construction.
            _trash = XQ.SO.LO.SB.BB(null, null, null, null, null, UB, null, false);
            _trashMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.QG, null).RB();
            _trash.GM = 0.02f;
            KK.RB(_trash, 180);
            RK.DB(_trash, _trashMaterial);

            TB = new USC(_onResetButtonClicked, _onCloseButtonClicked, _onCareerUiLevelPlayButtonClicked);
            UT ut = OD.DB<VU>().BC(_onCareerUiPlayButtonClicked, _onCareerUiBackButtonClicked);
            _leaderboard = new ZSC(ut);
            VB = OD.DB<OZ>().TempWidgets.CreatePlayerCard(BZB.IB(new VW()), "PlayerCard", null, null, 0, AZB.BB);
            VB.FM = (float)-WNF.NB;
        }

        public void GC(Action onComplete)
        {
            // Keeps the model's current FM value as the middle component and changes only the
            // other two over 0.25. onComplete is passed to the tween.
            ZJ.JB(_generic.DW(), new float?(0), iTween.EaseType.easeInOutQuad, false, null, new Vector3?(new Vector3(0.94f, _generic.FM, -3.05f)), new float?(0.25f), null, null, null, null, iTween.LoopType.none, onComplete);
        }

        public void HC()
        {
            JC();
            DC();
            _cameraAsync.OB();
            IC();
        }

        public void IC()
        {
            LC();
            _runtime.KB();
        }

        public void JC()
        {
            LLD.HLD.FB.LW(-0.06f, null, 0);
        }

        public void KC(Action onComplete = null)
        {
            // The callback runs immediately, before PW is called, not once PW has finished.
            onComplete?.Invoke();
            LLD.HLD.FB.PW(0, 0.5f, null);
        }

        public void LC()
        {
            SLD.DB(_getScreenTitleTranslation());
        }

        private void ZoomCameraOut()
        {
            _genericAsyncInitialZoom = LLD.HLD.EB.CN;
            // The camera target follows a two-point path that ends at the same point BC assigns
            // directly. The 0.6 and 2.3 values here match the zoom tween below.
            ZJ.JB(LLD.HLD.HB, 0.6f, iTween.EaseType.easeInOutQuad, false, new[] { new Vector3(1.539f, 1.5f, -9), new Vector3(1.539f, 2.121f, -14.98f), }, null, 2.3f, null, null, null, null, iTween.LoopType.none, null);

            VMD async = LLD.HLD.EB;

            float asyncZoomDuration = 0.6f;
            float aransitionDuration = 2.3f;

            VL async2 = GG.BB(async, _maxAsyncZoomAmount, aransitionDuration, asyncZoomDuration, iTween.EaseType.easeInOutQuad, "Zoom", null);

            ZJ.JB(async2, 0.6f, iTween.EaseType.easeInOutQuad, false, null, new Vector3?(new Vector3(1.47f, 6.8f, -12)), 2.3f, null, null, null, null, iTween.LoopType.none, null);
        }

        private void AnimateGenericModel()
        {
            // Each tween is called on the previous result. The model is scaled to 0.31, rotated to
            // the same angles BC uses, moved to LK.IB of the start position with 5.15, and then
            // brought back to the start position with easeOutQuad.
            QD scaled = ZJ.UB(_generic, 1.5f, new Vector3(0.31f, 0.31f, 0.31f), 1.2f, iTween.EaseType.easeInOutQuad, null);
            QD rotated = ZJ.SB(scaled, 1.5f, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, 0f, null, 10.696f, 103.694f, 329.436f, null);
            QD moved = ZJ.JB(rotated, 1.5f, iTween.EaseType.easeInOutQuad, false, null, new Vector3?(LK.IB(_genericAsyncInitialPosition, 5.15f)), 0f, null, null, null, null, iTween.LoopType.none, null);
            ZJ.JB(moved, 2.9f, iTween.EaseType.easeOutQuad, false, null, new Vector3?(_genericAsyncInitialPosition), 0.8f, null, null, null, null, iTween.LoopType.none, null, null);
        }

        private void ReturnCamera(Action onComplete)
        {
            _cameraAsync.OB(0, onComplete);
        }

        private void OnNewPlayerCardClosed()
        {
            // Reached through the card's close callback set in CC.
            IC();
            BD.YC.IB();
        }
    }
}
