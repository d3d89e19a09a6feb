/*
 * Builds and runs a pre-match selection panel. It holds an arena slider with its name label and
 * picture, two bat previews drawn through their own render cameras, a name label with two
 * four-star ratings and a bat slider. When configuration.PB is set, it also adds three best-of
 * buttons. KS creates every element, JS animates the panel in, AP and JQ animate it out, and DR
 * releases what KS made. The slider and button handlers turn raw UI values into indices, map them
 * through configuration and pass the results to VE. WS and WU redraw the arena and bat previews
 * from configuration on request. The nested classes read owner fields, so they can only be built
 * after KS has set those fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class SLF : CPE<KLF>, NCB, VZ, LLF, MX, BW, IDisposable
    {
        /// <summary>
        /// The three readonly dependencies are assigned in the constructor before YCB runs, and KS
        /// and every handler read them from then on.
        /// </summary>
        private readonly DLF texts;
        private readonly ULF configuration;
        private readonly FXE arenas;

        /// <summary>
        /// Created in KS from configuration.LB and refilled in place by WS, so DR releases one
        /// picture however often the arena changes.
        /// </summary>
        private HM arenaPicture;
        private SGB arenaSlider;
        private DBC arenaSliderLabel;
        private DBC secondRatingLabel;
        private DBC nameLabel;
        private SGB batSlider;
        private DBC firstRatingLabel;

        /// <summary>
        /// Stays null unless configuration.PB is set, because BuildBestOf is the only place that
        /// assigns this field and bestOfButtons.
        /// </summary>
        private AI bestOfContainer;
        private BestOfButton[] bestOfButtons;
        private Rating secondRating;
        private HM vsPicture;

        /// <summary>
        /// Parent of the panel, the header and the play button. It is created at depth OO + 1 so
        /// the whole screen sits one step above that base value.
        /// </summary>
        private AI rootContainer;
        private PID header;

        /// <summary>
        /// Own and enemy previews are separate BatView instances, each with its own layer, render
        /// camera and padlock.
        /// </summary>
        private BatView ownBat;
        private BatView enemyBat;

        private HAC panel;
        private YOF playButton;
        private HM starImage;
        private HM controlsImage;
        private Rating firstRating;

        /// <summary>
        /// The model gets its RD reference to this view before YCB is called, and all fields that
        /// KS depends on are already in place by then.
        /// </summary>
        public SLF(ULF configuration, KLF model, DLF texts, FXE arenas)
            : base(model)
        {
            this.configuration = configuration;
            this.arenas = arenas;
            this.texts = texts;
            model.RD = this;

            YCB();
        }

        public AAB IQ
        {
            get
            {
                // Forwards VE.XI unchanged; this view keeps no copy of it.
                return this.VE.XI;
            }
        }

        /// <summary>
        /// Slides the panel out with easeInQuad over 0.4 seconds toward NBG.PB plus a converted
        /// 200-unit offset. Only this panel tween receives onAnimationFinish, so the caller is
        /// notified when the panel finishes, not the header.
        /// </summary>
        public void AP(Action onAnimationFinish)
        {
            ZH.QB(
                this.panel,
                default(float?),
                global::iTween.EaseType.easeInQuad,
                default(bool?),
                default(Vector2?),
                0.4f,
                default(float?),
                NBG.PB + (float)OG.BB(OG.BB(200f)),
                null,
                global::iTween.LoopType.none,
                onAnimationFinish,
                null);
            // Hides the header and the play button along the same 0.4 second span as the panel; JQ
            // runs these two steps without the panel tween, callback or sound.
            this.header.XQ(0f, 0.4f);
            this.playButton.NB(null);

            KID.GB();
            TR.MB.ED().WB(0f);
        }

        public void WS()
        {
            // Uses the same arenas.AB(configuration.LB) and TE.NB(configuration.LB) lookups as KS,
            // so the label and picture stay consistent with how the screen was first built.
            this.arenaSliderLabel.DU = this.arenas.AB(this.configuration.LB).IB;
            this.arenaPicture.SB(CPE<KLF>.TE.NB(this.configuration.LB));
            TR.MB.WD().WB(0f);
        }

        /// <summary>
        /// Refreshes both previews for bat index i. The own bat goes through LB, which also plays a
        /// lock or unlock sound, while the enemy bat goes through the silent MB, so one slider step
        /// gives at most one sound.
        /// </summary>
        public void WU(int i)
        {
            ULF.TLF ownState = this.configuration.AC(i);
            ULF.TLF enemyState = this.configuration.BC(i);

            this.ownBat.LB(ownState);
            this.enemyBat.MB(enemyState);

            this.UpdateInfo();

            // configuration.WB(i) decides between the two play button states; for example, a
            // locked bat index can switch the button to its OB state while the slider keeps
            // moving.
            if (this.configuration.WB(i))
            {
                this.playButton.PB();
            }
            else
            {
                this.playButton.OB();
            }
        }

        public void JQ()
        {
            this.playButton.NB(null);
            this.header.XQ(0f, 0.4f);
        }

        /// <summary>
        /// Mirrors AP: the panel eases in with easeOutQuad over 0.4 seconds to a converted 70-unit
        /// position, and the caller's action i runs when that tween ends.
        /// </summary>
        protected override void JS(Action i)
        {
            ZH.QB(
                this.panel,
                default(float?),
                global::iTween.EaseType.easeOutQuad,
                default(bool?),
                default(Vector2?),
                0.4f,
                default(float?),
                GG.BB(GG.BB(70f)),
                null,
                global::iTween.LoopType.none,
                i,
                null);
            this.playButton.MB(null);
            this.header.VQ(0.4f, 0.4f, true, null);

            UNC info = this.configuration.NB;
            // Shows the bat at configuration.NB.RB through the silent ShowBats path, so opening
            // the screen plays no lock or unlock sound.
            this.ShowBats(info.RB);
            // KB starts each render camera and begins the endless 0 to 180 degree rotation loop in
            // BatView.Rotate.
            this.ownBat.KB();
            this.enemyBat.KB();

            // The announcement text is texts.FB.IB formatted with configuration.SB as its single
            // argument.
            KID.DB(XJ.BB(this.texts.FB.IB, new object[] { this.configuration.SB }));
            TR.MB.FD().WB(0f);
        }

        /// <summary>
        /// Releases the root container, both bat views and the play button, then the four pictures
        /// made in KS, vsPicture among them.
        /// </summary>
        protected override void DR()
        {
            IJ.AB(this.rootContainer);
            IJ.AB(this.ownBat);
            IJ.AB(this.enemyBat);
            IJ.AB(this.playButton);
            // The best-of buttons and rating stars draw from controlsImage and starImage, so those
            // sprites go away with the two images released here.
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(this.controlsImage);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(this.starImage);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(this.arenaPicture);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(this.vsPicture);
        }

        protected override void KS()
        {
            // Everything below hangs off rootContainer or panel, so panel must exist before any
            // Build call uses it.
            this.rootContainer = new AI("VsConfiguration", default(MK?), default(IG?), null, null, this.OO + 1f);

            this.panel = BPF.GB(
                this.rootContainer,
                0.4f,
                true,
                24,
                15,
                new IG((float)FG.BB(FG.BB(57f)), -NBG.PB),
                2f,
                null,
                null,
                "Horizontal Red Black Panel");

            // The panel title is not kept in a field, so nothing updates it after KS.
            DBC.XR(
                this.texts.GB.IB,
                this.texts.GB.IB,
                CAC.QB,
                null,
                NG.BB(NG.BB(111f)),
                this.panel,
                MG.CB(new MG(17f, -54f)),
                default(float?),
                1f + DBC.JU(0.1f),
                default(float?),
                default(Color?),
                default(Color?),
                NG.BB(NG.BB(432f)),
                null,
                LAC.PB,
                default(CBC?),
                EBC.FB,
                10.931818f,
                default(float?),
                default(float?),
                NG.BB(NG.BB(4.44f)),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            // All four images must exist before the Build calls below. The sliders and best-of
            // buttons use controlsImage, Rating uses starImage, BuildHeader uses vsPicture, and
            // BuildArenaPictures uses controlsImage and arenaPicture.
            this.controlsImage = new IM(LQ.LO.AB, CPE<KLF>.TE.GB.RB, null).LB();
            this.starImage = new IM(LQ.LO.BB, CPE<KLF>.TE.GB.RB, null).LB();
            this.arenaPicture = new IM(LQ.LO.LB, CPE<KLF>.TE.NB(this.configuration.LB), null).LB();
            this.vsPicture = new IM(LQ.LO.BB, LQ.KQ.OO.KE, null).LB();

            // BuildLabels must run before BuildBats and BuildBatSlider, because UpdateInfo,
            // reached from the slider handlers through the model, writes to nameLabel and both
            // Rating fields.
            this.BuildHeader();
            this.BuildArenaSlider();
            this.BuildArenaPictures();
            this.BuildLabels();
            this.BuildBats();
            this.BuildBatSlider();

            // Without configuration.PB, no best-of controls are built and VE.ZI is never called
            // from this view.
            if (this.configuration.PB)
            {
                this.BuildBestOf();
            }
        }

        private void BuildHeader()
        {
            // Pressing Play goes through OnPlayClick, which plays a sound before calling VE.BJ.
            this.playButton = new APF(
                YV.CB("CommonTranslations.Play"),
                (float)OG.BB(OG.BB(50f)),
                new Action(this.OnPlayClick),
                this.rootContainer,
                4f);

            // The header's action and the picture tap below both invoke VE.AJ, so either one gives
            // the same result.
            this.header = PID.YX(
                new Action(this.VE.AJ),
                this.texts.DB.IB,
                default(float?),
                100f,
                default(float?),
                OG.BB(OG.BB(50f)),
                this.rootContainer,
                4f);

            RD picture = ZH.JB(
                BPF.FB(this.header, this.vsPicture.OB, LR.QB, default(IG), default(MK?), default(Vector3), 2f, 1f, "Picture", default(MM)),
                new Action(this.VE.AJ));
            ((OD)picture).YL = IG.LB(new IG(((AI)this.header).CN.DB - picture.CN.DB - NG.BB(NG.BB(20f)), (float)OG.BB(OG.BB(30f))));
        }

        private void OnBestOfSelected(byte index)
        {
            // The button index is not the stored value: configuration.ZB maps index 0, 1 or 2 to
            // the best-of byte sent to VE.ZI.
            byte bestOf = this.configuration.ZB(index);
            this.VE.ZI(bestOf);

            // Every button compares index with its own index, so exactly the tapped one shows its
            // selected sprite and the other two revert.
            PJ.AB<BestOfButton>(this.bestOfButtons, button => button.Select(index));
            TR.MB.CB().WB(0f);
        }

        private void BuildArenaPictures()
        {
            // The outline sits behind the content at z 5 with argument 3. The content below uses
            // argument 2 and sits 16 units across and 15 units down the MG space, so it fits
            // inside the outline.
            BPF.FB(
                this.panel,
                this.controlsImage.OB,
                LR.AB,
                MG.CB(new MG(452f, -34f)),
                default(MK?),
                new Vector3(0f, 0f, 5f),
                3f,
                1f,
                "Arena Outline",
                default(MM));

            BPF.FB(
                this.panel,
                this.arenaPicture.OB,
                default(OH?),
                MG.CB(new MG(468f, -19f)),
                default(MK?),
                new Vector3(0f, 0f, 5f),
                2f,
                1f,
                "Arena Content",
                default(MM));
        }

        private void BuildArenaSlider()
        {
            // The slider range runs from -1 up to configuration.RB, so the lowest position yields
            // index -1 in OnArenaSliderChanged.
            this.arenaSlider = new SGB(
                "ArenaSlider",
                this.panel,
                MG.CB(this.configuration.UB),
                this.controlsImage,
                3f,
                (float)NG.BB(NG.BB(330f)),
                -1f,
                (float)this.configuration.RB,
                LR.RB,
                LR.TB,
                LR.SB,
                LR.BB,
                true,
                false);

            this.arenaSliderLabel = DBC.XR(
                "ArenaSliderLabel",
                this.arenas.AB(this.configuration.LB).IB,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(38f)),
                this.panel,
                MG.CB(this.configuration.VB),
                default(float?),
                2f + DBC.JU(0.1f),
                default(float?),
                Color.white,
                default(Color?),
                NG.BB(NG.BB(390f)),
                null,
                LAC.HB,
                CBC.BB,
                EBC.FB,
                default(float?),
                default(float?),
                default(float?),
                NG.BB(NG.BB(3.8f)),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            // The handler is attached before NB is set, so any MB event raised by setting the
            // initial value configuration.MB already reaches OnArenaSliderChanged.
            this.arenaSlider.MB += this.OnArenaSliderChanged;
            this.arenaSlider.NB = (float)this.configuration.MB;
        }

        private void BuildBats()
        {
            // Each view gets a distinct layer, OL.AB or OL.BB, and BatView gives its render camera
            // that same layer. Name labels sit at x 157 and 697 beside previews at x 12 and 559.
            this.ownBat = new BatView(this, OL.AB, MG.CB(new MG(12f, 227f)), 157, this.configuration.SB);
            this.enemyBat = new BatView(this, OL.BB, MG.CB(new MG(559f, 227f)), 697, this.configuration.TB);
        }

        private void BuildLabels()
        {
            // The text starts as configuration.NB.SB, and UpdateInfo rewrites it on every bat
            // refresh.
            this.nameLabel = DBC.XR(
                this.configuration.NB.SB,
                this.configuration.NB.SB,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(44f)),
                this.panel,
                MG.CB(new MG(429f, 276f)),
                default(float?),
                2f + DBC.JU(0.1f),
                default(float?),
                default(Color?),
                default(Color?),
                NG.BB(NG.BB(390f)),
                null,
                LAC.HB,
                CBC.BB,
                EBC.FB,
                default(float?),
                default(float?),
                default(float?),
                NG.BB(NG.BB(4.4f)),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            this.firstRatingLabel = DBC.XR(
                this.texts.BB.IB,
                this.texts.BB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.panel,
                MG.CB(new MG(398f, 338f)),
                default(float?),
                2f + DBC.JU(0.1f),
                default(float?),
                default(Color?),
                default(Color?),
                NG.BB(NG.BB(180f)),
                null,
                LAC.IB,
                CBC.CB,
                EBC.FB,
                default(float?),
                default(float?),
                default(float?),
                NG.BB(NG.BB(1.5f)),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            this.secondRatingLabel = DBC.XR(
                this.texts.AB.IB,
                this.texts.AB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.panel,
                MG.CB(new MG(399f, 380f)),
                default(float?),
                2f + DBC.JU(0.1f),
                default(float?),
                default(Color?),
                default(Color?),
                NG.BB(NG.BB(180f)),
                null,
                LAC.IB,
                CBC.CB,
                EBC.FB,
                default(float?),
                default(float?),
                default(float?),
                NG.BB(NG.BB(1.5f)),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            // Each Rating row sits 19 units above its caption (319 against 338 and 361 against
            // 380). The first row takes NB.VB and the second takes NB.PB, matching what UpdateInfo
            // later passes.
            this.firstRating = new Rating(this, MG.CB(new MG(413f, 319f)), this.configuration.NB.VB);
            this.secondRating = new Rating(this, MG.CB(new MG(413f, 361f)), this.configuration.NB.PB);
        }

        private void BuildBatSlider()
        {
            // The bat slider spans 0 to 8, and each position is mapped to a bat id through
            // configuration.YB.
            this.batSlider = new SGB(
                "BatSlider",
                this.panel,
                MG.CB(new MG(284f, 418f)),
                this.controlsImage,
                3f,
                (float)NG.BB(NG.BB(290f)),
                0f,
                8f,
                LR.RB,
                LR.TB,
                LR.SB,
                LR.BB,
                true,
                false);

            // As with the arena slider, subscribing first means the assignment of configuration.OB
            // can already reach OnBatSliderChanged.
            this.batSlider.MB += this.OnBatSliderChanged;
            this.batSlider.NB = (float)this.configuration.OB;
        }

        private void BuildBestOf()
        {
            this.bestOfContainer = new AI(
                "Best Of Container",
                default(MK?),
                MG.CB(new MG(179f, 143f)),
                this.panel,
                null,
                2f);

            DBC.XR(
                this.texts.CB.IB,
                this.texts.CB.IB,
                null,
                LQ.JN.BB,
                NG.BB(NG.BB(34f)),
                this.bestOfContainer,
                MG.CB(new MG(-11f, 38f)),
                default(float?),
                2f + DBC.JU(0.1f),
                default(float?),
                default(Color?),
                default(Color?),
                NG.BB(NG.BB(150f)),
                null,
                LAC.IB,
                CBC.CB,
                EBC.FB,
                default(float?),
                default(float?),
                default(float?),
                default(float?),
                default(Color?),
                default(float?),
                default(float?),
                default(float?),
                null,
                null,
                false);

            // The buttons sit at x 0, 78 and 157 inside bestOfContainer, and their indices 0 to 2
            // are the values OnBestOfSelected passes to configuration.ZB.
            this.bestOfButtons = new BestOfButton[]
            {
                new BestOfButton(this, 0, 0f, LR.DB, LR.EB),
                new BestOfButton(this, 1, 78f, LR.GB, LR.HB),
                new BestOfButton(this, 2, 157f, LR.JB, LR.KB)
            };

            // Applies the stored default configuration.QB by the same path as a tap, ZB then
            // VE.ZI, but with no sound. The ForEach below then highlights the matching button.
            byte bestOf = this.configuration.ZB(this.configuration.QB);
            this.VE.ZI(bestOf);

            PJ.AB<BestOfButton>(this.bestOfButtons, this.SelectBestOfButton);
        }

        private void ShowBats(int index)
        {
            // Unlike WU, both previews use the silent MB, and the play button state is left alone.
            ULF.TLF ownState = this.configuration.AC(index);
            ULF.TLF enemyState = this.configuration.BC(index);

            this.ownBat.MB(ownState);
            this.enemyBat.MB(enemyState);
            this.UpdateInfo();
        }

        private void OnArenaSliderChanged(float value)
        {
            // The raw float goes through UJ.PB(value, 0) and is cast to int before lookup.
            // configuration.XB returns a nullable byte, and VE.JG receives it as is, null
            // included.
            int index = (int)UJ.PB(value, 0);
            byte? arena = this.configuration.XB(index);
            this.VE.JG(arena);
        }

        private void OnBatSliderChanged(float value)
        {
            int index = (int)UJ.PB(value, 0);
            byte bat = this.configuration.YB(index);
            this.VE.YI(bat);
        }

        /// <summary>
        /// The sound is triggered before VE.BJ, so it is started even if that call changes screens.
        /// </summary>
        private void OnPlayClick()
        {
            TR.MB.HD().WB(0f);
            this.VE.BJ();
        }

        private void UpdateInfo()
        {
            // Reads configuration.NB once and uses it for the name and both ratings, so all three
            // reflect the same info.
            UNC info = this.configuration.NB;
            this.nameLabel.DU = info.SB;

            // NJ.VB with configuration.KB is applied to the name and both rating captions on every
            // refresh, not just once at build time.
            NJ.VB(this.nameLabel, this.configuration.KB, false);
            NJ.VB(this.firstRatingLabel, this.configuration.KB, false);
            NJ.VB(this.secondRatingLabel, this.configuration.KB, false);

            this.firstRating.SetRating(info.VB);
            this.secondRating.SetRating(info.PB);
        }

        private void SelectBestOfButton(BestOfButton button)
        {
            button.Select(this.configuration.QB);
        }

        /// <summary>
        /// Four stars in a row, 37 units apart, each showing full, partial or empty for its share
        /// of a float value.
        /// </summary>
        private sealed class Rating
        {
            private readonly LL[] stars;
            private readonly SLF owner;

            public Rating(SLF owner, IG position, float value = 0f)
            {
                this.owner = owner;

                var container = new AI("Rating Container", default(MK?), position, owner.panel, null, 2f);
                this.stars = new LL[4];

                for (int q = 0; q < 4; q++)
                {
                    // The stars are laid out at x = q * 37, so the four stars sit at 0, 37, 74 and
                    // 111.
                    this.stars[q] = BPF.FB(
                        container,
                        owner.starImage.OB,
                        GetStar(value),
                        MG.CB(new MG(q * 37, 0f)),
                        default(MK?),
                        default(Vector3),
                        2f,
                        1f,
                        "star " + q,
                        default(MM));

                    // Each star sees the value minus its own position. For example, 2.5 gives 2.5,
                    // 1.5, 0.5 and -0.5 to stars 0 to 3, which GetStar turns into NB, NB, OB and
                    // MB.
                    value--;
                }
            }

            public void SetRating(float value)
            {
                foreach (LL star in this.stars)
                {
                    star.HS = GetStar(value);
                    // The same NJ.VB call with configuration.KB that UpdateInfo applies to the
                    // labels is applied to each star.
                    NJ.VB(star, this.owner.configuration.KB, false);
                    value--;
                }
            }

            /// <summary>
            /// Three cases: zero or less gives LR.MB, above 0.9 gives LR.NB, and anything in (0,
            /// 0.9] gives LR.OB. So 0.95 counts as full and 0.9 as partial.
            /// </summary>
            private static OH GetStar(float value)
            {
                if (value <= 0f)
                {
                    return LR.MB;
                }

                if (!(value <= 0.9f))
                {
                    return LR.NB;
                }

                return LR.OB;
            }
        }

        private sealed class BestOfButton
        {
            private readonly LL button;
            private readonly int index;
            private readonly OH normalSprite;
            private readonly OH selectedSprite;

            /// <summary>
            /// Parameter order is selected sprite, then normal sprite. The button starts on
            /// normalSprite until Select is called with its index.
            /// </summary>
            public BestOfButton(SLF owner, byte index, float x, OH selectedSprite, OH normalSprite)
            {
                this.index = index;
                this.selectedSprite = selectedSprite;
                this.normalSprite = normalSprite;

                this.button = LL.XR(
                    owner.controlsImage.OB,
                    normalSprite,
                    null,
                    "Button",
                    MG.CB(new MG(x, 0f)),
                    default(bool?),
                    2f,
                    owner.bestOfContainer,
                    1f,
                    default(MM),
                    1f);

                // The lambda captures the byte index, so each button reports its own 0, 1 or 2 to
                // OnBestOfSelected.
                ZH.JB(this.button, () => owner.OnBestOfSelected(index));
            }

            public void Select(int selectedIndex)
            {
                this.button.HS = selectedIndex == this.index ? this.selectedSprite : this.normalSprite;
            }
        }

        private sealed class BatView : IDisposable
        {
            private readonly IHB bat;
            private readonly HM renderImage;
            private readonly EKD renderCamera;
            private readonly OD handle;
            private readonly KJ layer;
            private readonly OD rubber;
            private readonly SLF owner;
            private OD closedPadlock;
            private OD padlock;
            private HM padlockImage;

            /// <summary>
            /// Builds a rotatable bat model on its own layer, a render camera filming that layer,
            /// and a panel image fed by the camera, plus a padlock and a name label.
            /// </summary>
            public BatView(SLF owner, KJ layer, IG position, int nameX, string name)
            {
                this.owner = owner;
                this.layer = layer;

                // The model starts from configuration.NB.RB, turned by (0, 180, 180) and scaled to
                // 0.85. LB and MB later reload it through UO.
                this.bat = new IHB(owner.configuration.NB.RB, 0, new Vector3(0f, 0f, 2f), "Bat", null, layer)
                {
                    ZL = ZJ.KB(new Vector3(0f, 180f, 180f)),
                    FM = new Vector3(0.85f, 0.85f, 0.85f)
                };

                // Handle and rubber are looked up by child name, and their shaders are switched by
                // ShowLocked and ShowUnlocked.
                this.handle = FK.HB(this.bat.QO, "Handle");
                this.rubber = FK.HB(this.bat.QO, "Rubber");

                this.renderCamera = new EKD(
                    UH.CB(new UH(288f, 271f)),
                    10, 1f, 3, 46,
                    layer,
                    default(Vector3?),
                    default(Quaternion?),
                    null,
                    "RenderCamera");

                // JB is called on the camera before BuildPadlock, and the render image is created
                // from renderCamera.IB only after both.
                this.renderCamera.JB();
                this.BuildPadlock();

                this.renderImage = new IM(CPE<KLF>.RE.BB, new DN(this.renderCamera.IB, true, null), null).LB();

                BPF.FB(owner.panel, this.renderImage.OB, default(OH?), position, default(MK?), default(Vector3), 1f, 1f, "Bat Skin", default(MM));

                DBC.XR(
                    "Player Name",
                    name,
                    null,
                    LQ.JN.DB,
                    NG.BB(NG.BB(32f)),
                    owner.panel,
                    MG.CB(new MG(nameX, 246f)),
                    default(float?),
                    2f + DBC.JU(0.1f),
                    default(float?),
                    default(Color?),
                    default(Color?),
                    NG.BB(NG.BB(250f)),
                    null,
                    LAC.HB,
                    CBC.BB,
                    EBC.FB,
                    default(float?),
                    default(float?),
                    default(float?),
                    NG.BB(NG.BB(3.2f)),
                    default(Color?),
                    default(float?),
                    default(float?),
                    default(float?),
                    null,
                    null,
                    false);
            }

            /// <summary>
            /// Releases the model first, then the camera through LB and Dispose, then the render
            /// image through MB, and last the padlock image.
            /// </summary>
            public void Dispose()
            {
                this.bat.Dispose();
                this.renderCamera.LB();
                this.renderCamera.Dispose();
                this.renderImage.MB();
                Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(this.padlockImage);
            }

            public void KB()
            {
                this.renderCamera.KB();
                this.Rotate(0f);
            }

            /// <summary>
            /// Same as MB but also plays a sound for the lock state. State values other than AB and
            /// BB return after only reloading the bat.
            /// </summary>
            public void LB(ULF.TLF state)
            {
                this.bat.UO(this.owner.configuration.NB.RB);
                switch (state)
                {
                    default:
                        return;
                    case ULF.TLF.AB:
                        this.ShowLocked();
                        TR.MB.PC().WB(0f);
                        return;
                    case ULF.TLF.BB:
                        this.ShowUnlocked();
                        TR.MB.QC().WB(0f);
                        return;
                }
            }

            public void MB(ULF.TLF state)
            {
                this.bat.UO(this.owner.configuration.NB.RB);
                switch (state)
                {
                    default:
                        return;
                    case ULF.TLF.AB:
                        this.ShowLocked();
                        return;
                    case ULF.TLF.BB:
                        this.ShowUnlocked();
                        return;
                }
            }

            private void ShowLocked()
            {
                ((ND)this.handle).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.JB;
                ((ND)this.rubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.JB;
                // SM and RM on closedPadlock are the pair ShowLocked and ShowUnlocked toggle. RM
                // is also what BuildPadlock applies to the shadow and the open padlock at build
                // time.
                this.closedPadlock.SM(0f);
            }

            private void BuildPadlock()
            {
                this.padlock = LQ.CO.EB.BB(
                    default(Vector3?),
                    default(Quaternion?),
                    default(float?),
                    this.layer,
                    "Padlock",
                    this.bat,
                    default(Vector3?),
                    true);

                this.padlockImage = new IM(LQ.LO.KB, LQ.KQ.XO.CB, null).LB();

                this.closedPadlock = FK.HB(this.padlock, "closedPadlock");
                // The lock mesh under closedPadlock gets padlockImage, which this view owns and
                // releases in Dispose.
                FK.DB(FK.HB(this.closedPadlock, "closedPadlock_lock"), this.padlockImage);
                FK.HB(this.closedPadlock, "closedPadlock_shadow").RM(0f);
                FK.HB(this.padlock, "openPadlock").RM(0f);
            }

            private void ShowUnlocked()
            {
                ((ND)this.handle).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.LB;
                ((ND)this.rubber).TL.GetComponent<Renderer>().sharedMaterial.shader = LQ.LO.LB;
                this.closedPadlock.RM(0f);
            }

            private void Rotate(float angle = 0f)
            {
                // Picks the other end of the swing for the next call: angle 0 gives 180 and 180
                // gives 0. Starting from Rotate(0), the bat eases to 0, then 180, then 0 again,
                // each leg taking 2 seconds.
                int nextAngle = Math.Abs(angle) <= 0f ? 180 : 0;

                // The completion callback calls Rotate again with nextAngle, so the loop keeps
                // running, with a new linear tween started each time the previous one ends.
                NJ.SB(
                    this.bat,
                    default(float?),
                    global::iTween.EaseType.linear,
                    default(bool?),
                    global::iTween.LoopType.none,
                    2f,
                    null,
                    default(float?),
                    angle,
                    default(float?),
                    () => this.Rotate(nextAngle));
            }
        }
    }
}
