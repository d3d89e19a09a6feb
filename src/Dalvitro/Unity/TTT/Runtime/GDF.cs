/*
 * Builds a time's-up panel from an ADF result, slides it in, and passes button presses to the
 * caller's callbacks. NS builds everything under a "TimesUpView" root in one pass: materials,
 * panel, picture, title, message, an optional medal, threshold row, badge or picture, value rows,
 * then the buttons. Last, it sets the panel's MM to -VHG.PB. MS slides the panel in and fades the
 * buttons in. Close slides the panel out and disposes the base only after that tween ends. FR
 * releases the three materials and the root and button objects.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Time's-up screen variant driven by an ADF result: message, earned medal, bronze/silver/gold
    /// thresholds, personal-best badge or picture, and label/value statistics rows.
    /// </summary>
    public sealed class GDF : KVE<NTF>, KDB, QCB, IDisposable, DDB
    {
        /// <summary>
        /// Not called directly; OnClosePressed hands it to Close, so it runs inside the slide-out's
        /// completion callback.
        /// </summary>
        private readonly Action onClose;
        private readonly Action onSecondary;
        private readonly Action onPrimary;
        private readonly BEF strings;
        private readonly ADF result;
        /// <summary>
        /// Created in NS; where it sits depends on whether a single button or a pair was built.
        /// </summary>
        private TOD closeButton;
        /// <summary>
        /// Holds the texture chosen from get_YB; drawn under the name "Picture" by JVF.FB in NS.
        /// </summary>
        private HM pictureMaterial;
        private AI root;
        /// <summary>
        /// Either a single primary button or a secondary/primary pair, chosen by get_OB in NS; MS
        /// and Close fade it together with closeButton.
        /// </summary>
        private TOD actionButtons;
        private CHC panel;
        private HM buttonMaterial;
        /// <summary>
        /// Shared by the earned medal, the three threshold icons, and the picture or personal-best
        /// badge.
        /// </summary>
        private HM medalMaterial;

        public GDF(ADF result, Action onClose, Action onPrimary, Action onSecondary, BEF strings) : base(new NTF())
        {
            this.result = result;
            this.onClose = onClose;
            this.onPrimary = onPrimary;
            this.onSecondary = onSecondary;
            this.strings = strings;
            // The constructor only stores its arguments and builds nothing; the same
            // OnClosePressed used by the close button is handed to the base through NDB.
            base.NDB(new Action(this.OnClosePressed));
        }

        /// <summary>
        /// Each UOC pair becomes a label and a value at the same y (HB). The container's GM is set
        /// after the rows exist, so y shifts the whole block; HDF passes 95 or 38. An empty list
        /// gives an empty container.
        /// </summary>
        private static void CreateValuePairs(OD parent, IList<UOC> pairs, float y)
        {
            // The container starts at (0, 30); the y passed in is applied through GM once all rows
            // are added.
            AI container = new AI("ValuePairs", new MK?(), new IG?(MG.CB(new MG(0f, 30f))), parent, null, 0f);
            for (int index = 0; index < pairs.Count; index++)
            {
                // Names carry the index, e.g. "Label0"/"Value0", so each row's objects are
                // distinct.
                CreateLabel(container, "Label" + index, pairs[index].FB, pairs[index].HB);
                CreateValue(container, "Value" + index, pairs[index].GB, pairs[index].HB);
            }
            container.GM = (float) NG.BB(NG.BB(y));
        }

        private static void CreatePicture(OD parent, HM material)
        {
            LL.XR(material.OB, EVE.DB, null, "Picture", new IG?(MG.CB(new MG(37f, 102f))), new bool?(), 5f, parent, 1f, 0, 1f);
        }

        /// <summary>
        /// Used with the single button; the 50 goes in the first float position and the second is
        /// left unset.
        /// </summary>
        private static TOD CreateCloseButton(Action onPressed) => 
            TOD.OX(onPressed, new float?(GG.BB(GG.BB(50f))), new float?(), null, 2f);

        /// <summary>
        /// Unlike the static overload, the given x takes the first float and the 50 moves to the
        /// second; NS passes the pair's TT here.
        /// </summary>
        private TOD CreateCloseButton(Action onPressed, float x) => 
            TOD.OX(onPressed, x, new float?(GG.BB(GG.BB(50f))), null, 2f);

        private static void CreateMedal(OD parent, HM material, OH medal)
        {
            LL.XR(material.OB, medal, null, "Medal", new IG?(MG.CB(new MG(489f, -27f))), new bool?(), 5f, parent, 1f, 0, 1f);
        }

        private static void CreateMessage(OD parent, float x, string message)
        {
            // The caller controls the x position through the result's get_UB, while y stays fixed
            // at 120.
            YHC.XR("Message", message, null, LQ.JN.BB, new float?(NG.BB(NG.BB(24f))), parent, new IG?(MG.CB(new MG(x, 120f))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(400f))), null, new GHC?((GHC)7), new XHC?((XHC)1), new ZHC?(0), null, null, null, null, null, null, null, null, null, null, false);
        }

        private static CHC CreatePanel(OD parent) => 
            CHC.CT(MG.CB(new MG(89f, 0f)), 0x16, 15, parent, "Panel", 1f);

        private void CreatePersonalBest(OD parent, HM material)
        {
            LL.XR(material.OB, EVE.GB, null, "PersonalBestGraphic", new IG?(MG.CB(new MG(15f, 130f))), new bool?(), 6f, parent, 1f, 0, 1f);
            // strings.IB is read twice, and its IB is used both as the text object's name and as
            // its text.
            JWF personalBest = this.strings.IB;
            string name = personalBest.IB;
            JWF personalBestText = this.strings.IB;
            YHC.XR(name, personalBestText.IB, null, LQ.JN.DB, new float?(NG.BB(NG.BB(32f))), parent, new IG?(MG.CB(new MG(150f, 310f))), null, new float?(6.1f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(230f))), (UnityEngine.Texture2D) LQ.KQ.GQ.HB.LB().VB, new GHC?((GHC)13), new XHC?((XHC)1), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
        }

        private static void CreateLabel(OD parent, string name, string text, float y)
        {
            YHC.XR(name, text, null, LQ.JN.DB, new float?(NG.BB(NG.BB(26f))), parent, new IG?(MG.CB(new MG(550f, y))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(290f))), null, new GHC?((GHC)20), new XHC?((XHC)2), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
        }

        private static void CreateValue(OD parent, string name, string text, float y)
        {
            YHC.XR(name, text, null, LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), parent, new IG?(MG.CB(new MG(564f, y))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(100f))), null, new GHC?((GHC)0x12), new XHC?(0), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
        }

        /// <summary>
        /// Forwards to the result; DDF returns null here.
        /// </summary>
        public AAE OP() => 
            this.result.ZB();

        /// <summary>
        /// onClosed runs in the tween's completion callback, before base.Dispose, so the caller
        /// hears about the close only after the panel has left the screen.
        /// </summary>
        private void Close(Action onClosed)
        {
            this.LDB();
            // Moves the panel over 0.4 s with easeInQuad toward VHG.PB plus 100 units.
            ZH.QB(this.panel, new float?(), iTween.EaseType.easeInQuad, new bool?(), new UnityEngine.Vector2?(), new float?(0.4f), new float?(), new float?(VHG.PB + (float) OG.BB(OG.BB(100f))), null, iTween.LoopType.none, delegate {
                onClosed();
                base.Dispose();
            }, null);
            // The buttons fade over the same 0.4 s as the panel moves; they are only hidden here
            // and are destroyed in FR.
            this.actionButtons.EY(0f, 0.4f);
            this.closeButton.EY(0f, 0.4f);
            // Counterpart of the TR.MB.GD() call in MS.
            TR.MB.FD().WB(0f);
        }

        private TOD CreateButtonPair(HM material)
        {
            // The secondary action comes first and the primary second, with labels strings.NB and
            // strings.OB in that order.
            TOD buttons = TOD.QX(new Action(this.OnSecondaryPressed), new Action(this.OnPrimaryPressed), this.strings.NB.IB, this.strings.OB.IB, new float?(FG.BB(FG.BB(660f))), null, null, new float?(GG.BB(GG.BB(50f))), this.root, 9f);
            return buttons;
        }

        private TOD CreateSingleButton()
        {
            // Carries the same strings.OB label as the primary button of the pair.
            TOD button = TOD.YX(new Action(this.OnPrimaryPressed), this.strings.OB.IB, new float?(NG.BB(NG.BB(254f))), null, null, new float?(GG.BB(GG.BB(50f))), null, 4f);
            return button;
        }

        private void CreateTitle(OD parent)
        {
            JWF title = this.strings.RB;
            YHC.XR("Title", title.IB, XGC.QB, null, new float?(NG.BB(NG.BB(102f))), parent, new IG?(MG.CB(new MG(17f, 5f))), null, new float?(5f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(420f))), null, new GHC?((GHC)6), new XHC?(0), new ZHC?((ZHC)5), new float?(10.04545f), null, null, new float?(NG.BB(NG.BB(4.08f))), null, null, null, null, null, null, false);
        }

        protected override void MS(Action onComplete)
        {
            // This enters at 83 units, compared with DDF's 60, with the same 0.1 s delay and 0.4 s
            // duration before the buttons fade in.
            ZH.QB(this.panel, new float?(0.1f), iTween.EaseType.easeOutQuad, new bool?(), new UnityEngine.Vector2?(), new float?(0.4f), new float?(), new float?(GG.BB(GG.BB(83f))), null, iTween.LoopType.none, delegate {
                // The buttons start fading in only once the panel has finished sliding in.
                this.actionButtons.VQ(0f, 0.4f, true, null);
                this.closeButton.VQ(0f, 0.4f, true, null);
                // The extra 0.5 s wait means onComplete runs about 1 s after MS starts: 0.1 s
                // delay, plus 0.4 s tween, plus 0.5 s.
                BJ.AB(0.5f).BB(delegate {
                    IUB.JB.PB();
                    onComplete();
                });
            }, null);
            // Runs at once, without waiting for the tween.
            TR.MB.GD().WB(0f);
        }

        protected override void FR()
        {
            // The picture material is released here, unlike in DDF.
            EM.AB<HM>(this.medalMaterial);
            EM.AB<HM>(this.pictureMaterial);
            EM.AB<HM>(this.buttonMaterial);
            IJ.AB(this.root);
            IJ.AB(this.closeButton);
            IJ.AB(this.actionButtons);
        }

        protected override void NS()
        {
            this.root = new AI("TimesUpView", new MK?(), new IG?(EG.CB(new EG(0f, 0f))), null, null, 0f);
            // All three materials are made before anything that draws with them.
            this.buttonMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
            this.medalMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.GE, null).LB();
            this.panel = CreatePanel(this.root);
            // The texture comes from get_YB through WE.QB; _Multiplier is set to 0.3 before JVF.FB
            // draws with it.
            this.pictureMaterial = new IM(LQ.LO.DB, WE.QB(this.result.get_YB()), null).LB();
            this.pictureMaterial.RB("_Multiplier", 0.3f);
            JVF.FB(this.panel, this.pictureMaterial.OB, null, MG.CB(new MG(8f, 12f)), null, UnityEngine.Vector3.zero, 2f, 1f, "Picture", 0);
            this.CreateTitle(this.panel);
            // The x position comes from get_UB and the text from get_TB.
            CreateMessage(this.panel, this.result.get_UB(), this.result.get_TB());
            // The earned medal is optional: a null get_RB means no medal sprite is drawn, while
            // the threshold row below is always drawn.
            if (this.result.get_RB() != null)
            {
                CreateMedal(this.panel, this.medalMaterial, this.result.get_RB().Value);
            }
            this.CreateMedalScores();
            // get_QB is set by HDF to score > previous best, so the badge replaces the picture
            // only on a new best.
            if (!this.result.get_QB())
            {
                CreatePicture(this.panel, this.medalMaterial);
            }
            else
            {
                this.CreatePersonalBest(this.panel, this.medalMaterial);
            }
            // Rows come from get_WB and are shifted by get_VB.
            CreateValuePairs(this.panel, this.result.get_WB(), this.result.get_VB());
            // When get_OB is false, only the primary button is shown; when it is true, the
            // secondary/primary pair is shown and the close button takes its x from the pair.
            if (!this.result.get_OB())
            {
                this.actionButtons = this.CreateSingleButton();
                this.closeButton = CreateCloseButton(new Action(this.OnClosePressed));
            }
            else
            {
                this.actionButtons = this.CreateButtonPair(this.buttonMaterial);
                this.closeButton = this.CreateCloseButton(new Action(this.OnClosePressed), this.actionButtons.TT);
            }
            // The panel is placed at -VHG.PB only after all of its content has been created under
            // it.
            this.panel.MM = (float) -VHG.PB;
        }

        /// <summary>
        /// ROC computes the x positions (KB/QB/NB for icons, LB/RB/OB for text) and the threshold
        /// strings (JB/PB/MB) from get_XB and get_PB. Icons sit at y 355 with text at 375.
        /// </summary>
        private void CreateMedalScores()
        {
            ROC medals = new ROC(false, this.result.get_XB(), this.result.get_PB());
            LL.XR(this.medalMaterial.OB, EVE.BB, null, "BronzeMedal", new IG?(MG.CB(new MG(medals.KB, 355f))), new bool?(), 5f, this.panel, 1f, 0, 1f);
            LL.XR(this.medalMaterial.OB, EVE.HB, null, "SilverMedal", new IG?(MG.CB(new MG(medals.QB, 355f))), new bool?(), 5f, this.panel, 1f, 0, 1f);
            LL.XR(this.medalMaterial.OB, EVE.EB, null, "GoldMedal", new IG?(MG.CB(new MG(medals.NB, 355f))), new bool?(), 5f, this.panel, 1f, 0, 1f);
            // The three threshold texts differ only in name, string and x position; size and y are
            // shared.
            YHC.XR("BronzeText", medals.JB, null, LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), this.panel, new IG?(MG.CB(new MG(medals.LB, 375f))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(90f))), null, new GHC?((GHC)6), new XHC?(0), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
            YHC.XR("SilverText", medals.PB, null, LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), this.panel, new IG?(MG.CB(new MG(medals.RB, 375f))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(90f))), null, new GHC?((GHC)6), new XHC?(0), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
            YHC.XR("GoldText", medals.MB, null, LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), this.panel, new IG?(MG.CB(new MG(medals.OB, 375f))), null, new float?(5f + YHC.JU(0.1f)), null, new UnityEngine.Color?(UnityEngine.Color.white), null, new float?(NG.BB(NG.BB(90f))), null, new GHC?((GHC)6), new XHC?(0), new ZHC?((ZHC)5), null, null, null, null, null, null, null, null, null, null, false);
        }

        private void OnClosePressed()
        {
            // FQ runs first in each of the three handlers, before any callback.
            this.FQ();
            // Wraps onClose so it runs only after the slide-out finishes; DDF calls it immediately
            // instead.
            this.Close(this.onClose);
        }

        private void OnSecondaryPressed()
        {
            // Unlike close, the secondary and primary handlers call their callbacks at once and do
            // not slide the panel out themselves.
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
