/*
 * Builds and drives an in-game versus popup. NS creates a root container and a header that holds
 * sliders, arena pictures, ranking labels with two rows of stars, two bat previews and, when
 * playerInfos.RB is true, a row of best-of buttons. MS slides the header in, fades the panels in
 * and starts the previews. CP and NQ undo parts of that. JR takes each model update and passes
 * each field to its own Manage method. The nested Rating, BestOfButton and PlayerBatPreview
 * classes read the owner's headerContainer, starsPicture, interfacePicture and bestOfContainer, so
 * those must exist before any nested object is built.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System;
    using UnityEngine;

    /// <summary>
    ///     Display the versus configuration during game.
    /// </summary>
    public sealed class VsPopup : YSF<NTF, STE>, THB, KGB, QCB, IDisposable
    {
        /// <summary>
        ///     The localization.
        /// </summary>
        private readonly LRF localization;

        /// <summary>
        ///     The gravity labels provider.
        /// </summary>
        private readonly NDF rankingSystem;

        /// <summary>
        ///     The player infos.
        /// </summary>
        private readonly RRF playerInfos;

        /// <summary>
        ///     The arena content picture.
        /// </summary>
        private HM arenaPicture;

        /// <summary>
        ///     The variable gravity bar slider.
        /// </summary>
        private RNB gravitySlider;

        /// <summary>
        ///     The variable gravity label.
        /// </summary>
        private YHC gravityValue;

        /// <summary>
        ///     The label of the second rating.
        /// </summary>
        private YHC ratingContentLabel;

        /// <summary>
        ///     The ranking value setup.
        /// </summary>
        private XTC rankingSetup;

        /// <summary>
        ///     The ranking value label.
        /// </summary>
        private YHC rankingValue;

        /// <summary>
        ///     The fixed bat size slider.
        /// </summary>
        private RNB batSizeSlider;

        /// <summary>
        ///     The label of the first rating.
        /// </summary>
        private YHC rankingLabel;

        /// <summary>
        ///     The best of container.
        /// </summary>
        private AI bestOfContainer;

        /// <summary>
        ///     The best of buttons.
        /// </summary>
        private BestOfButton[] bestOfButtons;

        /// <summary>
        ///     The second rating stars.
        /// </summary>
        private Rating ratingContent;

        /// <summary>
        ///     The picture shown on the explanation panel.
        /// </summary>
        private HM panelPicture;

        /// <summary>
        ///     The root container.
        /// </summary>
        private OD container;

        /// <summary>
        ///     The explanation panel.
        /// </summary>
        private TOD explanationPanel;

        /// <summary>
        ///     The left player bat preview.
        /// </summary>
        private PlayerBatPreview leftBatPreview;

        /// <summary>
        ///     The right player bat preview.
        /// </summary>
        private PlayerBatPreview rightBatPreview;

        /// <summary>
        ///     The top container.
        /// </summary>
        private CHC headerContainer;

        /// <summary>
        ///     The background panel.
        /// </summary>
        private TOD backgroundPanel;

        /// <summary>
        ///     The stars picture.
        /// </summary>
        private HM starsPicture;

        /// <summary>
        ///     The interface picture.
        /// </summary>
        private HM interfacePicture;

        /// <summary>
        ///     The first rating stars.
        /// </summary>
        private Rating rating;

        /// <summary>
        ///     The announcement of the opponent.
        /// </summary>
        private TLB announcement;

        /// <summary>
        ///     Initializes a new instance of the <see cref="VsPopup" /> class.
        /// </summary>
        public VsPopup(RRF playerInfos, LRF localizationB, NDF rankingSystem)
            : base(new NTF())
        {
            // Only the three dependencies are stored here; every display object is created in NS,
            // and CP, NQ, MS, JR and FR all use the fields NS fills.
            this.playerInfos = playerInfos;
            this.localization = localizationB;
            this.rankingSystem = rankingSystem;
        }

        /// <summary>
        ///     Close the popup.
        /// </summary>
        /// <param name="complete">An side code to run after the end of close.</param>
        public override void CP(Action complete)
        {
            // The caller's completion is passed as the header tween's callback, so it runs when
            // the 0.4 second header move ends, not when the panel fades or the other calls below
            // finish. The header moves to the positive form of VHG.PB, the value whose negation NS
            // gives the header as its starting y.
            ZH.QB(
                this.headerContainer,
                null,
                global::iTween.EaseType.easeInQuad,
                null,
                null,
                0.4f,
                null,
                (float)VHG.PB,
                null,
                global::iTween.LoopType.none,
                complete,
                null);
            // Both panels get the same arguments here, while MS gives them different first
            // arguments when showing them.
            this.explanationPanel.XQ(0f, 0.4f);
            this.backgroundPanel.XQ(0f, 0.4f);
            // This undoes the OOD.DB message that MS sets, just as MK below pairs with the NK call
            // in MS.
            OOD.GB();
            this.announcement.MK();
            // This has the same call pattern as the lock sounds in
            // PlayerBatPreview.UpdateWithSound, and uses the same FD member that ScorePopup.Close
            // uses.
            TR.MB.FD().WB(0f);
        }

        /// <summary>
        ///     Hides the panels of this instance.
        /// </summary>
        public override void NQ()
        {
            // Unlike CP, this leaves the header, the announcement and the OOD message as they are,
            // and it takes no completion callback.
            this.backgroundPanel.XQ(0f, 0.4f);
            this.explanationPanel.XQ(0f, 0.4f);
            TR.MB.ID().WB(0f);
        }

        /// <summary>
        ///     Displays the modal popup.
        /// </summary>
        /// <param name="complete">An side-code to run after the end of display.</param>
        protected override void MS(Action complete)
        {
            this.MLB = true;
            // The header eases out to a converted y of 70 over 0.4 seconds, and complete runs when
            // that tween ends.
            ZH.QB(
                this.headerContainer,
                null,
                global::iTween.EaseType.easeOutQuad,
                null,
                null,
                0.4f,
                null,
                GG.BB(GG.BB(70f)),
                null,
                global::iTween.LoopType.none,
                complete,
                null);
            // The explanation panel's first argument is 0.4, equal to the header tween length,
            // while the background's is 0.
            this.backgroundPanel.VQ(0f, 0.4f, true, null);
            this.explanationPanel.VQ(0.4f, 0.4f, true, null);
            // Show starts each preview's render camera and its endless rotation chain, so the
            // previews must already have been created by NS.
            this.leftBatPreview.Show();
            this.rightBatPreview.Show();
            // The message is formatted from localization.EB with playerInfos.UB, which is the same
            // text given to the announcement in NS; UB is also the right preview's player name.
            OOD.DB(XJ.BB(this.localization.EB.IB, new object[] { this.playerInfos.UB }));
            this.announcement.NK();
            TR.MB.GD().WB(0f);
        }

        /// <summary>
        ///     Called when the popup is destroyed.
        /// </summary>
        protected override void FR()
        {
            // The container and the two previews are released through IJ.AB; each preview's own
            // Dispose releases its bat, camera, render picture and padlock picture.
            IJ.AB(this.container);
            IJ.AB(this.leftBatPreview);
            IJ.AB(this.rightBatPreview);
            IJ.AB(this.backgroundPanel);
            // These four pictures were loaded in NS through IM(...).LB(), and each is released
            // here one by one.
            EM.AB<HM>(this.interfacePicture);
            EM.AB<HM>(this.arenaPicture);
            EM.AB<HM>(this.starsPicture);
            EM.AB<HM>(this.panelPicture);
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        protected override void NS()
        {
            // The root container sits one unit past this popup's QO, and every other element hangs
            // from it or from the header created next.
            this.container = new AI("VsConfiguration", null, null, null, null, this.QO + 1f);

            // The header starts at y equal to -VHG.PB, which is its position before MS tweens it
            // in.
            this.headerContainer = JVF.GB(
                this.container,
                0.4f,
                true,
                24,
                15,
                new IG((float)FG.BB(FG.BB(57f)), (float)(-VHG.PB)),
                2f,
                null,
                null,
                "Horizontal Red Black Panel");

            // Both the text and the key come from the same localization entry GB.
            var title = this.localization.GB.IB;
            var titleKey = this.localization.GB.IB;
            YHC.XR(
                title,
                titleKey,
                XGC.QB,
                null,
                NG.BB(NG.BB(111f)),
                this.headerContainer,
                MG.CB(new MG(17f, -54f)),
                null,
                1f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(432f)),
                null,
                GHC.PB,
                null,
                ZHC.FB,
                10.931818f,
                null,
                null,
                NG.BB(NG.BB(4.44f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            // The announcement is built here but only triggered by NK in MS and stopped by MK in
            // CP.
            this.announcement = new TLB(
                (RC)this.XE,
                XJ.BB(this.localization.EB.IB, new object[] { this.playerInfos.UB }),
                0.5f);

            // All four pictures must be loaded before the Create methods run. CreatePanels reads
            // panelPicture, the arena and slider code read interfacePicture and arenaPicture,
            // Rating reads starsPicture and BestOfButton reads interfacePicture. The starsPicture
            // and panelPicture both use LQ.LO.BB.
            this.interfacePicture = new IM(LQ.LO.AB, KVE<NTF>.WE.GB.RB, null).LB();
            this.starsPicture = new IM(LQ.LO.BB, KVE<NTF>.WE.GB.RB, null).LB();
            // The arena texture starts from WE.NB(null); ManageSliderGravityComponent later swaps
            // it for WE.NB(value).
            this.arenaPicture = new IM(LQ.LO.LB, KVE<NTF>.WE.NB(null), null).LB();
            this.panelPicture = new IM(LQ.LO.BB, LQ.KQ.OO.KE, null).LB();

            // Every call after CreatePanels parents its elements to headerContainer, which is why
            // the header must be created above first. CreateRankingComponent must run before any
            // JR update, because ManageRankingComponent writes to the bat size slider and to the
            // ranking labels and stars.
            this.CreatePanels();
            this.CreateVariableGravityConfigurationSlider();
            this.CreateArenaPictures();
            this.CreateRankingComponent();
            this.CreatePlayerSkinComponents();
            this.CreateBatSizeSlider();
            // The best-of container and buttons only exist when RB is true; JR checks the same
            // flag before touching them.
            if (this.playerInfos.RB)
            {
                this.CreateBestOfContainer();
            }
        }

        /// <summary>
        ///     Manage the display of this instance.
        /// </summary>
        /// <param name="model">The model.</param>
        protected override void JR(STE model)
        {
            // The base handling runs first, then each section is refreshed only when the matching
            // playerInfos check on its model field returns true.
            base.JR(model);
            if (this.playerInfos.HC(model.NC))
            {
                this.ManageRankingComponent(model.NC);
            }

            if (this.playerInfos.GC(model.HC))
            {
                this.ManageSliderGravityComponent(model.HC);
            }

            // This return keeps ManageStartingMixBestOf from indexing bestOfButtons, which stays
            // null when RB was false in NS.
            if (!this.playerInfos.RB)
            {
                return;
            }

            if (this.playerInfos.IC(model.JC))
            {
                this.ManageStartingMixBestOf(model.JC);
            }
        }

        /// <summary>
        ///     Create the background and explanation panels.
        /// </summary>
        private void CreatePanels()
        {
            // The background panel and the explanation panel both get a converted 50 and depth 4
            // under the root container.
            this.backgroundPanel = IVF.QB((float)OG.BB(OG.BB(50f)), this.container, 4f);

            this.explanationPanel = TOD.WX(
                null,
                this.localization.DB.IB,
                null,
                100f,
                null,
                OG.BB(OG.BB(50f)),
                this.container,
                4f);

            // The picture's position is set after creation because it depends on the picture's own
            // CN.DB. Its x is the panel's CN.DB less the picture's CN.DB less a converted 20, and
            // its y is a converted 30. For example, if the panel gives 600, the picture 100 and
            // the conversion returns 20 unchanged, x is 480.
            var picture = JVF.FB(
                this.explanationPanel,
                this.panelPicture.OB,
                LR.QB,
                default(IG),
                null,
                default(Vector3),
                2f,
                1f,
                "Picture",
                MM.AB);
            ((QD)picture).YL = IG.LB(
                new IG(
                    ((AI)this.explanationPanel).CN.DB - picture.CN.DB - (float)NG.BB(NG.BB(20f)),
                    (float)OG.BB(OG.BB(30f))));
        }

        /// <summary>
        ///     Create the arena outline and content pictures.
        /// </summary>
        private void CreateArenaPictures()
        {
            // The outline uses state LR.AB and depth 3, and the content uses depth 2. Both have z
            // 5, and the content is offset by (16, 15) from the outline.
            JVF.FB(
                this.headerContainer,
                this.interfacePicture.OB,
                LR.AB,
                MG.CB(new MG(452f, -34f)),
                null,
                new Vector3(0f, 0f, 5f),
                3f,
                1f,
                "Arena Outline",
                MM.AB);
            JVF.FB(
                this.headerContainer,
                this.arenaPicture.OB,
                null,
                MG.CB(new MG(468f, -19f)),
                null,
                new Vector3(0f, 0f, 5f),
                2f,
                1f,
                "Arena Content",
                MM.AB);
        }

        /// <summary>
        ///     Create the variable gravity configuration slider.
        /// </summary>
        private void CreateVariableGravityConfigurationSlider()
        {
            // The -1 passed here is the same value that NB is set to below.
            // ManageSliderGravityComponent later overwrites it with playerInfos.BC(value).
            this.gravitySlider = new RNB(
                "Slider",
                this.headerContainer,
                MG.CB(this.playerInfos.YB),
                this.interfacePicture,
                3f,
                (float)NG.BB(NG.BB(330f)),
                -1f,
                this.playerInfos.SB,
                LR.RB,
                LR.TB,
                LR.SB,
                LR.CB,
                false,
                false);
            // The label's first text comes from rankingSystem.AB(null);
            // ManageSliderGravityComponent replaces it with AB(value) on each gravity update.
            this.gravityValue = YHC.XR(
                "Slider Label",
                this.rankingSystem.AB(default(int?)).IB,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(38f)),
                this.headerContainer,
                MG.CB(this.playerInfos.ZB),
                null,
                2f + YHC.JU(0.1f),
                null,
                Color.white,
                null,
                NG.BB(NG.BB(390f)),
                null,
                GHC.HB,
                XHC.BB,
                ZHC.FB,
                null,
                null,
                null,
                NG.BB(NG.BB(3.8f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            // This setting gives the slider -1 until the first gravity update arrives through JR.
            this.gravitySlider.NB = -1f;
        }

        /// <summary>
        ///     Create the player bat previews.
        /// </summary>
        private void CreatePlayerSkinComponents()
        {
            // This initial setup for level 0 is replaced by XTC.MB(i) each time
            // ManageRankingComponent runs.
            this.rankingSetup = XTC.MB(0);
            // The two previews use different layers, OL.AB and OL.BB, and each preview passes its
            // own layer to both its bat and its render camera. The left preview is placed at x 12
            // with its name at x 157 and shows TB; the right is placed at x 559 with its name at x
            // 697 and shows UB.
            this.leftBatPreview = new PlayerBatPreview(
                this,
                OL.AB,
                MG.CB(new MG(12f, 227f)),
                157,
                this.playerInfos.TB);
            this.rightBatPreview = new PlayerBatPreview(
                this,
                OL.BB,
                MG.CB(new MG(559f, 227f)),
                697,
                this.playerInfos.UB);
        }

        /// <summary>
        ///     Create the ranking labels and stars.
        /// </summary>
        private void CreateRankingComponent()
        {
            // This value label starts empty and is filled from rankingSetup.SB in
            // ManageRankingComponent.
            this.rankingValue = YHC.XR(
                "Text",
                string.Empty,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(44f)),
                this.headerContainer,
                MG.CB(new MG(429f, 276f)),
                null,
                2f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(390f)),
                null,
                GHC.HB,
                XHC.BB,
                ZHC.FB,
                null,
                null,
                null,
                NG.BB(NG.BB(4.4f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            // The first rating label sits at y 338 and the second at y 380; their star rows below
            // are at y 319 and 361, each 19 above its label.
            this.rankingLabel = YHC.XR(
                this.localization.BB.IB,
                this.localization.BB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.headerContainer,
                MG.CB(new MG(398f, 338f)),
                null,
                2f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(180f)),
                null,
                GHC.IB,
                XHC.CB,
                ZHC.FB,
                null,
                null,
                null,
                NG.BB(NG.BB(1.5f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            this.ratingContentLabel = YHC.XR(
                this.localization.AB.IB,
                this.localization.AB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.headerContainer,
                MG.CB(new MG(399f, 380f)),
                null,
                2f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(180f)),
                null,
                GHC.IB,
                XHC.CB,
                ZHC.FB,
                null,
                null,
                null,
                NG.BB(NG.BB(1.5f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            // Both rows start at 0, so all their stars begin in the LR.MB state from
            // Rating.GetState.
            this.rating = new Rating(this, MG.CB(new MG(413f, 319f)), 0f);
            this.ratingContent = new Rating(this, MG.CB(new MG(413f, 361f)), 0f);
        }

        /// <summary>
        ///     Create the fixed bat size slider configuration.
        /// </summary>
        private void CreateBatSizeSlider()
        {
            // The bat size slider is built with 0 and 8 as its numeric bounds arguments. Its NB
            // starts at 0 and is later set from playerInfos.CC(i) on each ranking update.
            this.batSizeSlider = new RNB(
                "BatSlider",
                this.headerContainer,
                MG.CB(new MG(284f, 418f)),
                this.interfacePicture,
                3f,
                (float)NG.BB(NG.BB(290f)),
                0f,
                8f,
                LR.RB,
                LR.TB,
                LR.SB,
                LR.CB,
                false,
                false);
            this.batSizeSlider.NB = 0f;
        }

        /// <summary>
        ///     Create the counter of victories configuration.
        /// </summary>
        private void CreateBestOfContainer()
        {
            // The best-of container must be assigned before the buttons below, because each
            // BestOfButton parents itself to owner.bestOfContainer.
            this.bestOfContainer = new AI(
                "Best Of Container",
                null,
                MG.CB(new MG(179f, 143f)),
                this.headerContainer,
                null,
                2f);
            YHC.XR(
                this.localization.CB.IB,
                this.localization.CB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.bestOfContainer,
                MG.CB(new MG(-11f, 38f)),
                null,
                2f + YHC.JU(0.1f),
                null,
                null,
                null,
                NG.BB(NG.BB(150f)),
                null,
                GHC.IB,
                XHC.CB,
                ZHC.FB,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                false);

            // Array index 0, 1 and 2 matches the values that ManageStartingMixBestOf compares with
            // playerInfos.DC; the buttons sit at x 0, 78 and 157 in the container.
            this.bestOfButtons = new[]
                                 {
                                     new BestOfButton(this, 0f, LR.DB, LR.FB),
                                     new BestOfButton(this, 78f, LR.GB, LR.IB),
                                     new BestOfButton(this, 157f, LR.JB, LR.LB),
                                 };
        }

        /// <summary>
        ///     Manages the slider gravity component.
        /// </summary>
        /// <param name="value">The value.</param>
        private void ManageSliderGravityComponent(byte? value)
        {
            // The slider position, the label text and the arena texture are all derived from the
            // same value, so they stay in step after each update.
            this.gravitySlider.NB = (float)this.playerInfos.BC(value);
            this.gravityValue.DU = this.rankingSystem.AB(value).IB;
            this.arenaPicture.SB(KVE<NTF>.WE.NB(value));

            // The sound plays only when playerInfos.VB is true; the visual update above happens
            // either way.
            if (this.playerInfos.VB)
            {
                TR.MB.XD().WB(0f);
            }
        }

        /// <summary>
        ///     Manage the ranking component configuration.
        /// </summary>
        /// <param name="i">The level.</param>
        private void ManageRankingComponent(byte i)
        {
            // rankingSetup must be replaced first, because the value label and both star rows
            // below read from it.
            this.rankingSetup = XTC.MB(i);
            this.batSizeSlider.NB = this.playerInfos.CC(i);
            // The bat previews' level and lock state follow the ranking level i. The flag WB
            // decides whether the left preview plays lock sounds.
            this.ManageStars(i, this.playerInfos.WB);
            this.rankingValue.DU = this.rankingSetup.SB;
            // The same NJ.VB call with playerInfos.QB is applied to the three labels here and to
            // every star in Rating.Update.
            NJ.VB(this.rankingValue, this.playerInfos.QB, false);
            NJ.VB(this.rankingLabel, this.playerInfos.QB, false);
            NJ.VB(this.ratingContentLabel, this.playerInfos.QB, false);
            // The first row shows rankingSetup.VB and the second shows rankingSetup.PB, each
            // spread over four stars by Rating.Update.
            this.rating.Update(this.rankingSetup.VB);
            this.ratingContent.Update(this.rankingSetup.PB);
        }

        /// <summary>
        ///     Manages the starting mix of the best of.
        /// </summary>
        /// <param name="i">The i.</param>
        private void ManageStartingMixBestOf(byte i)
        {
            // Exactly one button is selected when DC returns 0, 1 or 2; any other result leaves
            // all three in their normal state.
            var selected = this.playerInfos.DC(i);
            this.bestOfButtons[0].Select(selected == 0);
            this.bestOfButtons[1].Select(selected == 1);
            this.bestOfButtons[2].Select(selected == 2);
            // The sound depends on playerInfos.XB and not on whether the selection changed.
            if (this.playerInfos.XB)
            {
                TR.MB.DB().WB(0f);
            }
        }

        /// <summary>
        ///     Manages the bat previews.
        /// </summary>
        /// <param name="value">The level.</param>
        /// <param name="isBestOfStyle">Indicate whether the left bat plays its sounds.</param>
        private void ManageStars(byte value, bool isBestOfStyle)
        {
            // EC gives the left preview's lock state and FC gives the right preview's, both for
            // the same level.
            var left = this.playerInfos.EC(value);
            var right = this.playerInfos.FC(value);
            // The right preview is always updated silently, so at most one lock sound plays per
            // update.
            this.rightBatPreview.Update(value, right);

            if (isBestOfStyle)
            {
                this.leftBatPreview.UpdateWithSound(value, left);
                return;
            }

            this.leftBatPreview.Update(value, left);
        }

        /// <summary>
        ///     A row of rating stars.
        /// </summary>
        private sealed class Rating
        {
            /// <summary>
            ///     The stars.
            /// </summary>
            private readonly LL[] stars;

            /// <summary>
            ///     The owner popup.
            /// </summary>
            private readonly VsPopup owner;

            /// <summary>
            ///     Initializes a new instance of the <see cref="Rating" /> class.
            /// </summary>
            public Rating(VsPopup owner, IG position, float value = 0f)
            {
                // The owner is kept so that Update can read owner.playerInfos.QB.
                this.owner = owner;
                // The row is parented to owner.headerContainer and uses owner.starsPicture, so a
                // Rating can only be built after NS has created both.
                var ratingContainer = new AI("Rating Container", null, position, owner.headerContainer, null, 2f);
                // Each row has four stars placed 37 units apart on x.
                this.stars = new LL[4];
                for (var index = 0; index < 4; index++)
                {
                    this.stars[index] = JVF.FB(
                        ratingContainer,
                        owner.starsPicture.OB,
                        GetState(value),
                        MG.CB(new MG(index * 37, 0f)),
                        null,
                        default(Vector3),
                        2f,
                        1f,
                        "star " + index,
                        MM.AB);
                    // Decrementing after each star gives the next star what is left of the value.
                    // For example, 2.5 makes the stars NB, NB, OB and MB, for remainders of 2.5,
                    // 1.5, 0.5 and -0.5.
                    value--;
                }
            }

            /// <summary>
            ///     Updates the stars with the value.
            /// </summary>
            /// <param name="value">The rating value.</param>
            public void Update(float value)
            {
                // Update uses the same decrementing walk as the constructor, so the same value
                // gives the same four states.
                foreach (var star in this.stars)
                {
                    star.HS = GetState(value);
                    NJ.VB(star, this.owner.playerInfos.QB, false);
                    value--;
                }
            }

            /// <summary>
            ///     Gets the state of a star.
            /// </summary>
            /// <param name="value">The remaining value.</param>
            /// <returns>The star state.</returns>
            private static OH GetState(float value)
            {
                // Any remainder of 0 or less gives LR.MB, one in (0, 0.9] gives LR.OB, and one
                // above 0.9 gives LR.NB. For example, 0.95 counts as NB while 0.9 counts as OB.
                if (value <= 0f)
                {
                    return LR.MB;
                }

                return value <= 0.9f ? LR.OB : LR.NB;
            }
        }

        /// <summary>
        ///     A best of button.
        /// </summary>
        private sealed class BestOfButton
        {
            /// <summary>
            ///     The button picture.
            /// </summary>
            private readonly LL button;

            /// <summary>
            ///     The normal state.
            /// </summary>
            private readonly OH normal;

            /// <summary>
            ///     The selected state.
            /// </summary>
            private readonly OH selected;

            /// <summary>
            ///     Initializes a new instance of the <see cref="BestOfButton" /> class.
            /// </summary>
            public BestOfButton(VsPopup owner, float x, OH selected, OH normal)
            {
                // Both states are stored so Select can switch between them; the button is created
                // in the normal state.
                this.selected = selected;
                this.normal = normal;
                this.button = LL.XR(
                    owner.interfacePicture.OB,
                    normal,
                    null,
                    "Button",
                    MG.CB(new MG(x, 0f)),
                    null,
                    2f,
                    owner.bestOfContainer,
                    1f,
                    MM.AB,
                    1f);
            }

            /// <summary>
            ///     Selects or unselects the button.
            /// </summary>
            /// <param name="isSelected">Whether the button is selected.</param>
            public void Select(bool isSelected)
            {
                // Select only swaps the HS state, and calling it with the same flag again leaves
                // the button as it is.
                this.button.HS = isSelected ? this.selected : this.normal;
            }
        }

        /// <summary>
        ///     The preview of a player bat.
        /// </summary>
        private sealed class PlayerBatPreview : IDisposable
        {
            /// <summary>
            ///     The bat.
            /// </summary>
            private readonly HOB bat;

            /// <summary>
            ///     The rendered picture.
            /// </summary>
            private readonly HM renderPicture;

            /// <summary>
            ///     The render camera.
            /// </summary>
            private readonly IQD renderCamera;

            /// <summary>
            ///     The bat handle.
            /// </summary>
            private readonly OD handle;

            /// <summary>
            ///     The render layer.
            /// </summary>
            private readonly KJ layer;

            /// <summary>
            ///     The bat rubber.
            /// </summary>
            private readonly OD rubber;

            /// <summary>
            ///     The closed padlock.
            /// </summary>
            private OD closedPadlock;

            /// <summary>
            ///     The padlock.
            /// </summary>
            private OD padlock;

            /// <summary>
            ///     The padlock picture.
            /// </summary>
            private HM padlockPicture;

            /// <summary>
            ///     Initializes a new instance of the <see cref="PlayerBatPreview" /> class.
            /// </summary>
            public PlayerBatPreview(VsPopup owner, KJ layer, IG position, int nameX, string playerName)
            {
                // The layer is kept so that CreatePadlock can put the padlock on the same layer as
                // the bat.
                this.layer = layer;
                // The bat is rotated by (0, 180, 180), scaled to 0.85 and placed at z 2 on this
                // preview's layer.
                this.bat = new HOB(0, 0, new Vector3(0f, 0f, 2f), "Bat", null, layer)
                           {
                               ZL = ZJ.KB(new Vector3(0f, 180f, 180f)),
                               FM = new Vector3(0.85f, 0.85f, 0.85f),
                           };
                // Handle and rubber are found by child name; Lock and Unlock replace the shader of
                // each one's shared material.
                this.handle = FK.HB(this.bat.QO, "Handle");
                this.rubber = FK.HB(this.bat.QO, "Rubber");
                // The render camera is built for this preview's layer with a size converted from
                // 288 by 271.
                this.renderCamera = new IQD(
                    UH.CB(new UH(288f, 271f)),
                    10,
                    1f,
                    3,
                    46,
                    layer,
                    null,
                    null,
                    null,
                    "RenderCamera");
                // JB is called on the camera before the padlock is made and before renderCamera.IB
                // is read for the render picture.
                this.renderCamera.JB();
                this.CreatePadlock();
                // The render picture wraps renderCamera.IB and is shown in the owner's header at
                // the preview's position.
                this.renderPicture = new IM(KVE<NTF>.VE.BB, new DN(this.renderCamera.IB, true, null), null).LB();
                JVF.FB(
                    owner.headerContainer,
                    this.renderPicture.OB,
                    null,
                    position,
                    null,
                    default(Vector3),
                    1f,
                    1f,
                    "Bat Skin",
                    MM.AB);
                // The player name label is placed at (nameX, 246) in the header, so it lines up
                // with its own preview.
                YHC.XR(
                    "Player Name",
                    playerName,
                    null,
                    LQ.JN.DB,
                    NG.BB(NG.BB(32f)),
                    owner.headerContainer,
                    MG.CB(new MG(nameX, 246f)),
                    null,
                    2f + YHC.JU(0.1f),
                    null,
                    null,
                    null,
                    NG.BB(NG.BB(250f)),
                    null,
                    GHC.HB,
                    XHC.BB,
                    ZHC.FB,
                    null,
                    null,
                    null,
                    NG.BB(NG.BB(3.2f)),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false);
            }

            /// <summary>
            ///     Releases the preview resources.
            /// </summary>
            public void Dispose()
            {
                ((QD)this.bat).Dispose();
                // LB on the camera comes before the camera's Dispose; the render picture and the
                // padlock picture are released after it.
                this.renderCamera.LB();
                this.renderCamera.Dispose();
                this.renderPicture.MB();
                EM.AB<HM>(this.padlockPicture);
            }

            /// <summary>
            ///     Shows the preview and starts its rotation.
            /// </summary>
            public void Show()
            {
                // KB on the camera pairs with the LB call in Dispose. Rotation starts from angle
                // 0, so the first tween turns the bat to 0 and the next one to 180.
                this.renderCamera.KB();
                this.Rotate(0f);
            }

            /// <summary>
            ///     Updates the bat and plays the lock sound.
            /// </summary>
            /// <param name="level">The level.</param>
            /// <param name="state">The lock state.</param>
            public void UpdateWithSound(byte level, CSF.BSF state)
            {
                // The level is applied to the bat before the lock state. A state of AB locks and
                // plays the QC sound, BB unlocks and plays the RC sound, and any other state
                // leaves the lock display and sound unchanged.
                this.bat.UO(level);
                switch (state)
                {
                    case CSF.BSF.AB:
                        this.Lock();
                        TR.MB.QC().WB(0f);
                        return;
                    case CSF.BSF.BB:
                        this.Unlock();
                        TR.MB.RC().WB(0f);
                        return;
                    default:
                        return;
                }
            }

            /// <summary>
            ///     Updates the bat.
            /// </summary>
            /// <param name="level">The level.</param>
            /// <param name="state">The lock state.</param>
            public void Update(byte level, CSF.BSF state)
            {
                // This matches UpdateWithSound in every step except that no sound is played.
                this.bat.UO(level);
                switch (state)
                {
                    case CSF.BSF.AB:
                        this.Lock();
                        return;
                    case CSF.BSF.BB:
                        this.Unlock();
                        return;
                    default:
                        return;
                }
            }

            /// <summary>
            ///     Shows the bat as locked.
            /// </summary>
            private void Lock()
            {
                ((ND)this.handle).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.JB;
                ((ND)this.rubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.JB;
                // Lock calls SM on the closed padlock, and Unlock calls RM on it.
                this.closedPadlock.SM(0f);
            }

            /// <summary>
            ///     Creates the padlock.
            /// </summary>
            private void CreatePadlock()
            {
                // The padlock is made on the preview's layer with the bat passed in, so only this
                // preview's camera setup applies to it.
                this.padlock = LQ.CO.EB.BB(null, null, null, this.layer, "PadLock", this.bat, null, true);
                // This picture is loaded per preview and released in Dispose.
                this.padlockPicture = new IM(LQ.LO.KB, LQ.KQ.XO.CB, null).LB();
                this.closedPadlock = FK.HB(this.padlock, "closedPadlock");
                FK.DB(FK.HB(this.closedPadlock, "closedPadlock_lock"), this.padlockPicture);
                // RM is applied once to the shadow and to the open padlock here; Lock and Unlock
                // never touch these two again.
                FK.HB(this.closedPadlock, "closedPadlock_shadow").RM(0f);
                FK.HB(this.padlock, "openPadlock").RM(0f);
            }

            /// <summary>
            ///     Shows the bat as unlocked.
            /// </summary>
            private void Unlock()
            {
                ((ND)this.handle).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.LB;
                ((ND)this.rubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.LB;
                // Unlock restores the LQ.LO.LB shader on both parts, in place of the LQ.LO.JB
                // shader that Lock sets.
                this.closedPadlock.RM(0f);
            }

            /// <summary>
            ///     Rotates the bat endlessly.
            /// </summary>
            /// <param name="angle">The target angle.</param>
            private void Rotate(float angle = 0f)
            {
                // next is 180 only when angle is 0 (or -0) and 0 otherwise, so the targets
                // alternate 0, 180, 0 and so on.
                var next = Math.Abs(angle) <= 0f ? 180 : 0;
                // Each linear 2 second tween with no loop ends by calling Rotate(next), which
                // starts the next leg. Nothing in the shown code stops this chain.
                NJ.SB(
                    this.bat,
                    null,
                    global::iTween.EaseType.linear,
                    null,
                    global::iTween.LoopType.none,
                    2f,
                    null,
                    null,
                    angle,
                    null,
                    () => this.Rotate(next));
            }
        }
    }
}
