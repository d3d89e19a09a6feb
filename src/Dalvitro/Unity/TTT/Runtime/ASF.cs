/*
 * Builds and drives a configuration screen: a panel with an arena slider and preview, a bat slider
 * with two rotating bat previews, speed and power star ratings, play and back buttons, and
 * optional best-of buttons. NS builds the hierarchy from pViewModel and the atlases it creates. MS
 * tweens the panel in and binds both bats to the current bat index, and CP tweens it out. Slider
 * and button handlers map a control index through pViewModel and pass the result to YE. ZS and ZU
 * refresh the arena and bat views from pViewModel, and FR releases what NS created.
 */
using Dalvitro.Unity.TTT.DTO;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ASF : KVE<SRF>, WIB, EGB, TRF, ZDB, QCB, IDisposable
    {
        private readonly LRF pTextures;
        private readonly CSF pViewModel;
        private readonly NDF mLang;

        private HM mArenaContentModel;
        private RNB mArenaSlider;
        private YHC mArenaNameLabel;
        private YHC mPowerLabel;
        private YHC mBatNameLabel;
        private RNB mBatSlider;
        private YHC mSpeedLabel;
        private AI mBestOfContainer;
        private BestOfButton[] mBestOfButtons;
        private RatingStars mPowerStars;
        private HM mPlayIconAtlas;
        private AI mRoot;
        private TOD mBackButton;
        private PlayerBatView mLeftBat;
        private PlayerBatView mRightBat;
        private CHC mPanel;
        private GVF mPlayBtn;
        private HM mStarsAtlas;
        private HM mFrameAtlas;
        private RatingStars mSpeedStars;

        public ASF(CSF pViewModel, SRF pSkin, LRF pTextures, NDF pLang) : base(pSkin)
        {
            this.pViewModel = pViewModel;
            mLang = pLang;
            this.pTextures = pTextures;
            // Assigned before MDB is called, so the skin already refers to this instance while MDB
            // runs.
            pSkin.RD = this;

            MDB();
        }

        public JGB KQ => YE.XI;

        /// <summary>
        /// pOnComplete goes to the panel tween as its completion callback, so the caller is
        /// notified when the 0.4 s easeInQuad move ends, not when CP returns. The back-button and
        /// play-button calls run alongside the tween, and the back button uses the same 0.4
        /// duration.
        /// </summary>
        public void CP(Action pOnComplete)
        {
            ZH.QB(mPanel, null, global::iTween.EaseType.easeInQuad, null, null, 0.4f, null, VHG.PB + (float)OG.BB(OG.BB(200f)), null, global::iTween.LoopType.none, pOnComplete, null);
            mBackButton.XQ(0f, 0.4f);
            mPlayBtn.NB(null);

            OOD.GB();
            TR.MB.FD().WB(0f);
        }

        public void ZS()
        {
            // The label text and the arena picture both come from pViewModel.LB, so they stay in
            // step. NS builds mArenaContentModel from the same WE.NB expression.
            mArenaNameLabel.DU = mLang.AB(pViewModel.LB).IB;
            mArenaContentModel.SB(WE.NB(pViewModel.LB));
            TR.MB.XD().WB(0f);
        }

        /// <summary>
        /// Only the left bat is bound with sound, so a bat change plays at most one lock or unlock
        /// sound rather than two.
        /// </summary>
        public void ZU(int pIndex)
        {
            CSF.BSF vFirstPlayerBatModel = pViewModel.AC(pIndex);
            CSF.BSF vSecondPlayerBatModel = pViewModel.BC(pIndex);

            mLeftBat.BindWithSound(vFirstPlayerBatModel);
            mRightBat.Bind(vSecondPlayerBatModel);
            UpdateBatInfo();
            // The early return means exactly one of PB or OB is called for each index.
            if (pViewModel.WB(pIndex))
            {
                mPlayBtn.PB();
                return;
            }

            mPlayBtn.OB();
        }

        /// <summary>
        /// Makes the same button calls as CP, with no panel tween and no completion callback.
        /// </summary>
        public void LQ()
        {
            mPlayBtn.NB(null);
            mBackButton.XQ(0f, 0.4f);
        }

        #region Overrides
        protected override void MS(Action pOnComplete)
        {
            // Mirrors CP with easeOutQuad and a different target, and pOnComplete again fires when
            // the tween ends.
            ZH.QB(mPanel, null, global::iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(70f)), null, global::iTween.LoopType.none, pOnComplete, null);
            mPlayBtn.MB(null);
            mBackButton.VQ(0.4f, 0.4f, true, null);
            XTC vBat = pViewModel.NB;
            // Binds without sound, unlike ZU, so opening the screen plays no lock or unlock sound
            // for the initial bat.
            UpdateBats(vBat.RB);
            // Rotation starts only after binding, so each loop begins on the bat model that UO
            // just applied.
            mLeftBat.StartRotation();
            mRightBat.StartRotation();

            OOD.DB(XJ.BB(pTextures.FB.IB, new object[] { pViewModel.SB }));
            TR.MB.GD().WB(0f);
        }

        protected override void FR()
        {
            // Releases the objects built in NS. The four atlases created there are released
            // through EM.AB.
            IJ.AB(mRoot);
            IJ.AB(mLeftBat);
            IJ.AB(mRightBat);
            IJ.AB(mPlayBtn);

            EM.AB<HM>(mFrameAtlas);
            EM.AB<HM>(mStarsAtlas);
            EM.AB<HM>(mArenaContentModel);
            EM.AB<HM>(mPlayIconAtlas);
        }

        protected override void NS()
        {
            // Root depth is QO + 1f, and the later elements are created under mRoot or mPanel.
            mRoot = new AI("VsConfiguration", null, null, null, null, QO + 1f);
            mPanel = JVF.GB(mRoot, 0.4f, true, 24, 15, new IG((float)FG.BB(FG.BB(57f)), -VHG.PB), 2f, null, null, "Horizontal Red Black Panel");

            YHC.XR(pTextures.GB.IB, pTextures.GB.IB, XGC.QB, null, NG.BB(NG.BB(111f)), mPanel, MG.CB(new MG(17f, -54f)), null, 1f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(432f)), null, GHC.Center, null, ZHC.Outline, 10.931818f, null, null, NG.BB(NG.BB(4.44f)), null, null, null, null, null, null, false);

            // The atlases must exist before the Create* calls below. Those calls read mFrameAtlas,
            // mStarsAtlas and mPlayIconAtlas through .OB, so moving this block later would
            // dereference null fields.
            mFrameAtlas = new IM(LO.AB, WE.GB.RB, null).LB();
            mStarsAtlas = new IM(LO.BB, WE.GB.RB, null).LB();
            mArenaContentModel = new IM(LO.LB, WE.NB(pViewModel.LB), null).LB();
            mPlayIconAtlas = new IM(LO.BB, Dalvitro.Unity.TTT.Runtime.LQ.KQ.OO.KE, null).LB();

            // Order matters: RatingStars in CreateBottomViews needs mPanel and mStarsAtlas, and
            // PlayerBatView needs mPanel and pViewModel.NB.
            CreateButtons();
            CreateArenaSliderControls();
            CreateArenaView();
            CreateBottomViews();
            CreatePlayerBats();
            CreateBatSliderControlls();

            // Best-of buttons are built only when pViewModel.PB is true. Otherwise
            // mBestOfContainer and mBestOfButtons stay null and HandleBestOfClick can never be
            // raised.
            if (pViewModel.PB)
            {
                CreateBestOfButtons();
            }
        }
        #endregion

        private void CreateButtons()
        {
            // A click on the play button runs HandlePlayBntClick.
            mPlayBtn = new IVF(NCB.CB("CommonTranslations.Play"), (float)OG.BB(OG.BB(50f)), HandlePlayBntClick, mRoot, 4f);
            mBackButton = TOD.YX(YE.AJ, pTextures.DB.IB, null, 100f, null, OG.BB(OG.BB(50f)), mRoot, 4f);

            // The picture's x comes from the back button's CN.DB minus the picture's own CN.DB,
            // less an NG.BB-converted 20, so its position follows both sizes. Its y is a fixed
            // OG.BB-converted 30.
            RD vPicture = ZH.JB(JVF.FB(mBackButton, mPlayIconAtlas.OB, LR.QB, default(IG), null, default(Vector3), 2f, 1f, "Picture", MM.None), YE.AJ);
            ((OD)vPicture).YL = IG.LB(new IG(((AI)mBackButton).CN.DB - vPicture.CN.DB - (float)NG.BB(NG.BB(20f)), (float)OG.BB(OG.BB(30f))));
        }

        /// <summary>
        /// Receives the clicked button's own index, which its lambda captured. The index is mapped
        /// through pViewModel.ZB before it reaches YE.ZI.
        /// </summary>
        private void HandleBestOfClick(byte pIndex)
        {
            byte vBestOf = pViewModel.ZB(pIndex);
            YE.ZI(vBestOf);
            // Rebinds every button with the clicked index. For example, clicking index 1 gives
            // button 1 its selected sprite and buttons 0 and 2 their unselected sprites.
            PJ.AB(mBestOfButtons, pButton => pButton.Bind(pIndex));
            TR.MB.DB().WB(0f);
        }

        private void CreateArenaView()
        {
            // Outline and content both sit at z 5 on the panel. The outline passes 3 and the
            // content 2 in the same argument slot.
            JVF.FB(mPanel, mFrameAtlas.OB, LR.AB, MG.CB(new MG(452f, -34f)), null, new Vector3(0f, 0f, 5f), 3f, 1f, "Arena Outline", MM.None);

            JVF.FB(mPanel, mArenaContentModel.OB, null, MG.CB(new MG(468f, -19f)), null, new Vector3(0f, 0f, 5f), 2f, 1f, "Arena Content", MM.None);
        }

        private void CreateArenaSliderControls()
        {
            // The slider runs from -1 to pViewModel.RB, and the label position comes from
            // pViewModel.VB.
            mArenaSlider = new RNB("ArenaSlider", mPanel, MG.CB(pViewModel.UB), mFrameAtlas, 3f, (float)NG.BB(NG.BB(330f)), -1f, (float)pViewModel.RB, LR.RB, LR.TB, LR.SB, LR.BB, true, false);

            mArenaNameLabel = YHC.XR("ArenaSliderLabel", mLang.AB(pViewModel.LB).IB, null, JN.DB, NG.BB(NG.BB(38f)), mPanel, MG.CB(pViewModel.VB), null, 2f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(390f)), null, GHC.Left, XHC.Left, ZHC.Outline, null, null, null, NG.BB(NG.BB(3.8f)), null, null, null, null, null, null, false);

            // The handler is attached before the initial value pViewModel.MB is assigned.
            mArenaSlider.MB += HandleArenaSlide;
            mArenaSlider.NB = (float)pViewModel.MB;
        }

        private void CreatePlayerBats()
        {
            // Each bat gets its own layer, which its model, padlock and render camera all receive.
            // The left bat is named from pViewModel.SB and the right from pViewModel.TB.
            mLeftBat = new PlayerBatView(this, OL.AB, MG.CB(new MG(12f, 227f)), 157, pViewModel.SB);
            mRightBat = new PlayerBatView(this, OL.BB, MG.CB(new MG(559f, 227f)), 697, pViewModel.TB);
        }

        private void CreateBottomViews()
        {
            mBatNameLabel = YHC.XR(pViewModel.NB.SB, pViewModel.NB.SB, null, JN.DB, NG.BB(NG.BB(44f)), mPanel, MG.CB(new MG(429f, 276f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(390f)), null, GHC.Left, XHC.Left, ZHC.Outline, null, null, null, NG.BB(NG.BB(4.4f)), null, null, null, null, null, null, false);
            mSpeedLabel = YHC.XR(pTextures.BB.IB, pTextures.BB.IB, null, JN.BB, NG.BB(NG.BB(34f)), mPanel, MG.CB(new MG(398f, 338f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(180f)), null, GHC.Right, XHC.Right, ZHC.Outline, null, null, null, NG.BB(NG.BB(1.5f)), null, null, null, null, null, null, false);
            mPowerLabel = YHC.XR(pTextures.AB.IB, pTextures.AB.IB, null, JN.BB, NG.BB(NG.BB(34f)), mPanel, MG.CB(new MG(399f, 380f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(180f)), null, GHC.Right, XHC.Right, ZHC.Outline, null, null, null, NG.BB(NG.BB(1.5f)), null, null, null, null, null, null, false);

            // The initial star values come from the current bat's VB (speed) and PB (power), and
            // UpdateBatInfo rebinds them later.
            mSpeedStars = new RatingStars(this, MG.CB(new MG(413f, 319f)), pViewModel.NB.VB);
            mPowerStars = new RatingStars(this, MG.CB(new MG(413f, 361f)), pViewModel.NB.PB);
        }

        private void CreateBatSliderControlls()
        {
            // The bat slider has a fixed range of 0 to 8, and its starting value comes from
            // pViewModel.OB.
            mBatSlider = new RNB("BatSlider", mPanel, MG.CB(new MG(284f, 418f)), mFrameAtlas, 3f, (float)NG.BB(NG.BB(290f)), 0f, 8f, LR.RB, LR.TB, LR.SB, LR.BB, true, false);
            mBatSlider.MB += HandleBatSlide;
            mBatSlider.NB = (float)pViewModel.OB;
        }

        private void CreateBestOfButtons()
        {
            // The container must exist before the buttons, because each BestOfButton is parented
            // to pOwner.mBestOfContainer.
            mBestOfContainer = new AI("Best Of Container", null, MG.CB(new MG(179f, 143f)), mPanel, null, 2f);

            YHC.XR(pTextures.CB.IB, pTextures.CB.IB, null, JN.BB, NG.BB(NG.BB(34f)), mBestOfContainer, MG.CB(new MG(-11f, 38f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(150f)), null, GHC.Right, XHC.Right, ZHC.Outline, null, null, null, null, null, null, null, null, null, null, false);

            // The arguments are (owner, value, x, selected, unselected), giving three buttons with
            // values 0, 1 and 2 at x 0, 78 and 157.
            mBestOfButtons = new[]
            {
                new BestOfButton(this, 0, 0f, LR.DB, LR.EB),
                new BestOfButton(this, 1, 78f, LR.GB, LR.HB),
                new BestOfButton(this, 2, 157f, LR.JB, LR.KB)
            };

            // The initial selection is pViewModel.QB. Its ZB mapping goes to YE.ZI, while the
            // buttons are bound to QB itself.
            byte vBestOf = pViewModel.ZB(pViewModel.QB);
            YE.ZI(vBestOf);
            PJ.AB(mBestOfButtons, BindBestOfButton);
        }

        /// <summary>
        /// Binds both bats without sound and then refreshes the name, labels and stars.
        /// </summary>
        private void UpdateBats(int pIndex)
        {
            CSF.BSF vLeftPlayerBatModel = pViewModel.AC(pIndex);
            CSF.BSF vRightPlayerBatModel = pViewModel.BC(pIndex);

            mLeftBat.Bind(vLeftPlayerBatModel);
            mRightBat.Bind(vRightPlayerBatModel);
            UpdateBatInfo();
        }

        private void HandleArenaSlide(float pValue)
        {
            // The slider's float goes through UJ.PB with 0 and is then cast to int, which drops
            // any remaining fraction.
            var vIndex = (int)UJ.PB(pValue, 0);
            // XB returns a nullable byte, and a null result is passed to YE.JG unchanged.
            byte? vArena = pViewModel.XB(vIndex);
            YE.JG(vArena);
        }

        private void HandleBatSlide(float pValue)
        {
            var vIndex = (int)UJ.PB(pValue, 0);
            byte vBat = pViewModel.YB(vIndex);
            YE.YI(vBat);
        }

        private void HandlePlayBntClick()
        {
            // The click sound is issued before YE.BJ.
            TR.MB.ID().WB(0f);
            YE.BJ();
        }

        private void UpdateBatInfo()
        {
            XTC vBat = pViewModel.NB;
            // The text is taken from pViewModel.NB each time, so it reflects the current bat after
            // a bind.
            mBatNameLabel.DU = vBat.SB;

            // The same pViewModel.KB value is applied to each label here and to every star in
            // RatingStars.Bind.
            NJ.VB(mBatNameLabel, pViewModel.KB, false);
            NJ.VB(mSpeedLabel, pViewModel.KB, false);
            NJ.VB(mPowerLabel, pViewModel.KB, false);

            mSpeedStars.Bind(vBat.VB);
            mPowerStars.Bind(vBat.PB);
        }

        private void BindBestOfButton(BestOfButton pButton)
        {
            pButton.Bind(pViewModel.QB);
        }

        /// <summary>
        /// Four stars that each show one of three sprites for a float rating. Star q is judged on
        /// the rating minus q.
        /// </summary>
        private sealed class RatingStars
        {
            private readonly LL[] mStars;
            private readonly ASF mOwner;

            public RatingStars(ASF pOwner, IG pPosition, float pValue = 0f)
            {
                mOwner = pOwner;
                var vContainer = new AI("Rating Container", null, pPosition, pOwner.mPanel, null, 2f);
                mStars = new LL[4];

                for (int q = 0; q < 4; q++)
                {
                    // Stars are spaced 37 units apart, and the default pValue of 0 gives all four
                    // the LR.MB sprite.
                    mStars[q] = JVF.FB(vContainer, pOwner.mStarsAtlas.OB, GetState(pValue), MG.CB(new MG(q * 37, 0f)), null, default(Vector3), 2f, 1f, "star " + q, MM.None);
                    pValue--;
                }
            }

            /// <summary>
            /// Values up to 0 give LR.MB, above 0 up to 0.9 give LR.OB, and above 0.9 give LR.NB.
            /// For 2.5, stars see 2.5, 1.5, 0.5 and -0.5, giving NB, NB, OB and MB. For 1.95, the
            /// second star sees 0.95 and gets NB.
            /// </summary>
            private static OH GetState(float pValue)
            {
                if (pValue <= 0f) return LR.MB;
                if (pValue <= 0.9f) return LR.OB;
                return LR.NB;
            }

            /// <summary>
            /// Applies the same decrementing walk as the constructor and also applies the owner's
            /// KB to each star.
            /// </summary>
            public void Bind(float pValue)
            {
                foreach (var vStar in mStars)
                {
                    vStar.HS = GetState(pValue);
                    NJ.VB(vStar, mOwner.pViewModel.KB, false);
                    pValue--;
                }
            }
        }

        /// <summary>
        /// One selectable sprite whose click reports its fixed value to the owner.
        /// </summary>
        private sealed class BestOfButton
        {
            private readonly LL mButton;
            private readonly int mValue;
            private readonly OH mUnselected;
            private readonly OH mSelected;

            public BestOfButton(ASF pOwner, byte pValue, float pX, OH pSelected, OH pUnselected)
            {
                mValue = pValue;
                mSelected = pSelected;
                mUnselected = pUnselected;
                mButton = LL.XR(pOwner.mFrameAtlas.OB, pUnselected, null, "Button", MG.CB(new MG(pX, 0f)), null, 2f, pOwner.mBestOfContainer, 1f, MM.None, 1f);
                // The lambda captures pValue, so each button reports its own index rather than a
                // shared variable.
                ZH.JB(mButton, () => pOwner.HandleBestOfClick(pValue));
            }

            /// <summary>
            /// Only an exact match with mValue shows the selected sprite, so an index outside 0 to
            /// 2 leaves all buttons unselected.
            /// </summary>
            public void Bind(int pValue)
            {
                mButton.HS = pValue == mValue ? mSelected : mUnselected;
            }
        }

        /// <summary>
        /// A bat model rendered by its own camera into the atlas shown on the panel, with padlock
        /// and material state for locked or unlocked bats.
        /// </summary>
        private sealed class PlayerBatView : IDisposable
        {
            private readonly HOB mBat;
            private readonly HM mSkinAtlas;
            private readonly IQD mRenderCamera;
            private readonly OD mHandle;
            private readonly KJ mLayer;
            private readonly OD mRubber;
            private readonly ASF mOwner;
            private OD mClosedPadlock;
            private OD mPadlock;
            private HM mPadlockAtlas;

            public PlayerBatView(ASF pOwner, KJ pLayer, IG pPosition, int pNameX, string pName)
            {
                mOwner = pOwner;
                mLayer = pLayer;
                // The model starts from the current bat index, rotated (0, 180, 180) and scaled to
                // 0.85.
                mBat = new HOB(pOwner.pViewModel.NB.RB, 0, new Vector3(0f, 0f, 2f), "Bat", null, pLayer)
                {
                    ZL = ZJ.KB(new Vector3(0f, 180f, 180f)),
                    FM = new Vector3(0.85f, 0.85f, 0.85f)
                };
                // Handle and Rubber are looked up by child name on the model. Their materials are
                // swapped in ShowLocked and ShowUnlocked.
                mHandle = FK.HB(mBat.QO, "Handle");
                mRubber = FK.HB(mBat.QO, "Rubber");

                mRenderCamera = new IQD(UH.CB(new UH(288f, 271f)), 10, 1f, 3, 46, pLayer, null, null, null, "RenderCamera");
                mRenderCamera.JB();

                // Runs after mBat exists, because the padlock is created with mBat passed in.
                CreatePadlock();

                // The skin atlas is built from mRenderCamera.IB, so the panel image comes from
                // this view's camera.
                mSkinAtlas = new IM(VE.BB, new DN(mRenderCamera.IB, true, null), null).LB();
                JVF.FB(pOwner.mPanel, mSkinAtlas.OB, null, pPosition, null, default(Vector3), 1f, 1f, "Bat Skin", MM.None);

                YHC.XR("Player Name", pName, null, JN.DB, NG.BB(NG.BB(32f)), pOwner.mPanel, MG.CB(new MG(pNameX, 246f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(250f)), null, GHC.Left, XHC.Left, ZHC.Outline, null, null, null, NG.BB(NG.BB(3.2f)), null, null, null, null, null, null, false);
            }

            /// <summary>
            /// Releases the model, the camera (LB, then Dispose), the skin atlas and the padlock
            /// atlas built in this class.
            /// </summary>
            public void Dispose()
            {
                ((QD)mBat).Dispose();

                mRenderCamera.LB();
                mRenderCamera.Dispose();
                ((DM<HM>)mSkinAtlas).MB();

                EM.AB<HM>(mPadlockAtlas);
            }

            public void StartRotation()
            {
                mRenderCamera.KB();
                Rotate(0f);
            }

            /// <summary>
            /// UO applies the current bat before any state check, so an unmatched state still
            /// updates the model but leaves the padlock and shaders as they were.
            /// </summary>
            public void BindWithSound(CSF.BSF pState)
            {
                mBat.UO(mOwner.pViewModel.NB.RB);

                switch (pState)
                {
                    default:
                        return;
                    case CSF.BSF.AB:
                        ShowLocked();
                        TR.MB.QC().WB(0f);
                        return;
                    case CSF.BSF.BB:
                        ShowUnlocked();
                        TR.MB.RC().WB(0f);
                        return;
                }
            }

            /// <summary>
            /// Same as BindWithSound, but plays no sound.
            /// </summary>
            public void Bind(CSF.BSF pState)
            {
                mBat.UO(mOwner.pViewModel.NB.RB);

                switch (pState)
                {
                    default:
                        return;
                    case CSF.BSF.AB:
                        ShowLocked();
                        return;
                    case CSF.BSF.BB:
                        ShowUnlocked();
                        return;
                }
            }

            /// <summary>
            /// Assigning to sharedMaterial changes the shader for every renderer that uses that
            /// material, not only this bat.
            /// </summary>
            private void ShowLocked()
            {
                ((ND)mHandle).TL.GetComponent<Renderer>().sharedMaterial.shader = LO.JB;
                ((ND)mRubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LO.JB;
                mClosedPadlock.SM(0f);
            }

            private void CreatePadlock()
            {
                mPadlock = CO.EB.BB(null, null, null, mLayer, "Padlock", mBat, null, true);

                mPadlockAtlas = new IM(LO.KB, Dalvitro.Unity.TTT.Runtime.LQ.KQ.XO.CB, null).LB();
                mClosedPadlock = FK.HB(mPadlock, "closedPadlock");
                FK.DB(FK.HB(mClosedPadlock, "closedPadlock_lock"), mPadlockAtlas);
                // The closed padlock's shadow and the whole open padlock get RM(0f) at creation.
                // Only closedPadlock is touched again, by SM in ShowLocked and by RM in
                // ShowUnlocked.
                FK.HB(mClosedPadlock, "closedPadlock_shadow").RM(0f);

                FK.HB(mPadlock, "openPadlock").RM(0f);
            }

            private void ShowUnlocked()
            {
                ((ND)mHandle).TL.GetComponent<Renderer>().sharedMaterial.shader = LO.LB;
                ((ND)mRubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LO.LB;
                mClosedPadlock.RM(0f);
            }

            /// <summary>
            /// Each tween runs 2 s, linear, to pAngle, and on completion calls Rotate with the
            /// other angle. From Rotate(0), the targets alternate 0, 180, 0, and so on with no stop
            /// condition here.
            /// </summary>
            private void Rotate(float pAngle = 0f)
            {
                // Only an angle of exactly 0 yields 180 as the next target; any other angle yields
                // 0.
                int vNextAngle = Math.Abs(pAngle) <= 0f ? 180 : 0;
                NJ.SB(mBat, null, global::iTween.EaseType.linear, null, global::iTween.LoopType.none, 2f, null, null, pAngle, null, () => Rotate(vNextAngle));
            }
        }
    }
}
