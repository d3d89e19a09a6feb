/*
 * Builds and animates an end-of-round results view from a ZCF result, and forwards its button
 * presses to three callbacks supplied by the caller. NS creates the materials, root and panel,
 * then fills the panel with a picture, title, score, a medal or personal-best graphic, buttons and
 * a leaderboard. MS slides the panel in, then reveals the buttons before calling its completion
 * callback. Close slides the panel back out and calls base.Dispose when that tween ends. FR hands
 * the four materials and the root, leaderboard and button objects back through EM.AB and IJ.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Time's-up screen variant driven by a ZCF result: title, score text, a medal picture or
    /// personal-best badge, action buttons and a leaderboard. It releases the picture material in
    /// FR and OP always returns null.
    /// </summary>
    public sealed class DDF : KVE<NTF>, KDB, QCB, IDisposable, DDB
    {
        /// <summary>
        /// Each of these callbacks runs after FQ when its matching button is pressed; onClose also
        /// runs before the exit tween starts.
        /// </summary>
        private readonly Action onClose;
        private readonly Action onSecondary;
        private readonly Action onPrimary;
        private readonly BEF strings;
        private readonly ZCF result;
        private TOD closeButton;
        private HM pictureMaterial;
        private AI root;
        private UCF leaderboard;
        /// <summary>
        /// Holds either one primary button or the primary/secondary pair, depending on result.IB in
        /// NS.
        /// </summary>
        private TOD actionButtons;
        private HM leaderboardMaterial;
        private CHC panel;
        private HM buttonMaterial;
        private HM medalMaterial;

        /// <summary>
        /// The constructor only stores its arguments, and nothing visible is built until NS runs;
        /// OnClosePressed is also passed to the base NDB call.
        /// </summary>
        public DDF(ZCF result, Action onClose, Action onPrimary, Action onSecondary, BEF strings) : base(new NTF())
        {
            this.result = result;
            this.onClose = onClose;
            this.onPrimary = onPrimary;
            this.onSecondary = onSecondary;
            this.strings = strings;
            base.NDB(new Action(this.OnClosePressed));
        }

        private static void CreatePicture(OD parent, HM material)
        {
            LL.XR(material.OB, EVE.DB, null, "Picture", new IG?(MG.CB(new MG(37f, 102f))), new bool?(), 5f, parent, 1f, 0, 1f);
        }

        private static TOD CreateCloseButton(Action onPressed) => 
            TOD.OX(onPressed, new float?(GG.BB(GG.BB(50f))), new float?(), null, 2f);

        /// <summary>
        /// Unlike the static overload, the given x goes into OX's first float slot and the 50 value
        /// moves to the second.
        /// </summary>
        private TOD CreateCloseButton(Action onPressed, float x) => 
            TOD.OX(onPressed, x, new float?(GG.BB(GG.BB(50f))), null, 2f);

        private static CHC CreatePanel(OD parent) => 
            CHC.CT(MG.CB(new MG(89f, 0f)), 0x16, 15, parent, "Panel", 1f);

        public AAE OP() => 
            null;

        private TOD CreateButtonPair(HM material)
        {
            // Both actions are wired here, with labels taken from strings.NB and strings.OB, and
            // the pair is parented to root rather than to panel.
            TOD buttons = TOD.QX(new Action(this.OnSecondaryPressed), new Action(this.OnPrimaryPressed), this.strings.NB.IB, this.strings.OB.IB, new float?(FG.BB(FG.BB(660f))), null, null, new float?(GG.BB(GG.BB(50f))), this.root, 9f);
            return buttons;
        }

        private TOD CreateSingleButton()
        {
            // Only the primary action is wired, and it reuses the strings.OB label that the pair
            // also uses.
            TOD button = TOD.YX(new Action(this.OnPrimaryPressed), this.strings.OB.IB, new float?(NG.BB(NG.BB(254f))), null, null, new float?(GG.BB(GG.BB(50f))), null, 4f);
            return button;
        }

        private void CreateTitle(OD parent)
        {
            JWF title = this.strings.RB;
            YHC.XR("Title", title.IB, XGC.QB, null, new float?(NG.BB(NG.BB(102f))), parent, new IG?(MG.CB(new MG(17f, 5f))), null, new float?(5f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(420f))), null, new GHC?((GHC)6), new XHC?(0), new ZHC?((ZHC)5), new float?(10.04545f), null, null, new float?(NG.BB(NG.BB(4.08f))), null, null, null, null, null, null, false);
        }

        private void CreatePersonalBest(OD parent, HM material)
        {
            // The personal-best graphic draws from the medal material with EVE.GB, whereas the
            // plain medal picture uses EVE.DB.
            LL.XR(material.OB, EVE.GB, null, "PersonalBestGraphic", new IG?(MG.CB(new MG(15f, 130f))), new bool?(), 6f, parent, 1f, 0, 1f);
            JWF personalBest = this.strings.IB;
            string name = personalBest.IB;
            JWF personalBestText = this.strings.IB;
            // strings.IB.IB serves as both the object name and the displayed text.
            YHC.XR(name, personalBestText.IB, null, LQ.JN.DB, new float?(NG.BB(NG.BB(32f))), parent, new IG?(MG.CB(new MG(150f, 310f))), null, new float?(6.1f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(230f))), (UnityEngine.Texture2D) LQ.KQ.GQ.HB.LB().VB, new GHC?((GHC)13), new XHC?((XHC)1), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
        }

        private void Close()
        {
            // The panel slide and both button fades each last 0.4, matching MS. base.Dispose runs
            // from the tween's completion callback, so the view lives on after this call until the
            // slide ends.
            this.LDB();
            ZH.QB(this.panel, new float?(), iTween.EaseType.easeInQuad, new bool?(), new UnityEngine.Vector2?(), new float?(0.4f), new float?(), new float?(VHG.PB + (float) OG.BB(OG.BB(100f))), null, iTween.LoopType.none, new Action(base.Dispose), null);
            this.actionButtons.EY(0f, 0.4f);
            this.closeButton.EY(0f, 0.4f);
            TR.MB.FD().WB(0f);
        }

        private void CreateLeaderboard()
        {
            // Four result fields plus a true flag form the leaderboard data. Panel and
            // leaderboardMaterial must already exist, which NS ensures by calling this near its
            // end.
            XCF leaderboardData = new XCF(this.result.get_KB(), this.result.get_OB(), this.result.get_LB(), this.result.get_MB(), true);
            this.leaderboard = new UCF(leaderboardData, this.panel, this.leaderboardMaterial);
        }

        protected override void MS(Action onComplete)
        {
            // The panel slides after a 0.1 delay over 0.4. Only when that finishes do the buttons
            // fade in through VQ, and onComplete fires 0.5 later, after IUB.JB.PB. The caller
            // therefore waits about 0.1 + 0.4 + 0.5 = 1.0.
            ZH.QB(this.panel, new float?(0.1f), iTween.EaseType.easeOutQuad, new bool?(), new UnityEngine.Vector2?(), new float?(0.4f), new float?(), new float?(GG.BB(GG.BB(60f))), null, iTween.LoopType.none, delegate {
                this.actionButtons.VQ(0f, 0.4f, true, null);
                this.closeButton.VQ(0f, 0.4f, true, null);
                BJ.AB(0.5f).BB(delegate {
                    IUB.JB.PB();
                    onComplete();
                });
            }, null);
            // This runs at once, not after the tween completes.
            TR.MB.GD().WB(0f);
        }

        protected override void FR()
        {
            // Materials are released first, then the root and the leaderboard and button objects;
            // the panel is not released separately here.
            EM.AB<HM>(this.buttonMaterial);
            EM.AB<HM>(this.medalMaterial);
            EM.AB<HM>(this.leaderboardMaterial);
            EM.AB<HM>(this.pictureMaterial);
            IJ.AB(this.root);
            IJ.AB(this.leaderboard);
            IJ.AB(this.closeButton);
            IJ.AB(this.actionButtons);
        }

        protected override void NS()
        {
            // These three materials are made before the panel so that later helpers, such as the
            // medal and leaderboard code, can use them.
            this.buttonMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
            this.medalMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.GE, null).LB();
            this.leaderboardMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.SD, null).LB();
            this.root = new AI("TimesUpView", new MK?(), new IG?(EG.CB(new EG(0f, 0f))), null, null, 0f);
            this.panel = CreatePanel(this.root);
            // This picture material is created per result and is released in FR.
            this.pictureMaterial = new IM(LQ.LO.DB, WE.QB(this.result.get_JB()), null).LB();
            this.pictureMaterial.RB("_Multiplier", 0.3f);
            JVF.FB(this.panel, this.pictureMaterial.OB, null, MG.CB(new MG(8f, 12f)), null, UnityEngine.Vector3.zero, 2f, 1f, "Picture", 0);
            this.CreateTitle(this.panel);
            // The score text is taken directly from result.PB.
            YHC.XR("Player Score", this.result.get_PB(), null, LQ.JN.DB, new float?(NG.BB(NG.BB(50f))), this.panel, new IG?(MG.CB(new MG(535f, 75f))), null, new float?(5f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(430f))), null, new GHC?((GHC)7), new XHC?((XHC)1), new ZHC?((ZHC)5), null, null, null, new float?(NG.BB(NG.BB(4.8f))), null, null, null, null, null, null, false);
            // When NB is false, the plain medal picture is shown; when it is true, the
            // personal-best graphic and text are shown. Both use medalMaterial.
            if (!this.result.get_NB())
            {
                CreatePicture(this.panel, this.medalMaterial);
            }
            else
            {
                this.CreatePersonalBest(this.panel, this.medalMaterial);
            }
            // When IB is false, the view gets one primary button and a close button from the
            // static overload. When it is true, it gets the pair, and the close button is
            // positioned using the pair's TT value.
            if (!this.result.get_IB())
            {
                this.actionButtons = this.CreateSingleButton();
                this.closeButton = CreateCloseButton(new Action(this.OnClosePressed));
            }
            else
            {
                this.actionButtons = this.CreateButtonPair(this.buttonMaterial);
                this.closeButton = this.CreateCloseButton(new Action(this.OnClosePressed), this.actionButtons.TT);
            }
            this.CreateLeaderboard();
            // This is set only after all content is built, to the negative of VHG.PB, while Close
            // tweens toward VHG.PB plus an offset.
            this.panel.MM = (float) -VHG.PB;
        }

        private void OnClosePressed()
        {
            // FQ runs first, then the caller's onClose, and only then does the exit tween start.
            this.FQ();
            this.onClose();
            this.Close();
        }

        private void OnSecondaryPressed()
        {
            // Unlike the close path, no exit tween or Dispose starts here.
            this.FQ();
            this.onSecondary();
        }

        private void OnPrimaryPressed()
        {
            this.FQ();
            this.onPrimary();
        }
    }
}
