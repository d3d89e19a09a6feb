/*
 * Builds and animates the view that DCF drives through YC, which the constructor sets to this
 * instance. FK creates a panel with a title, a close button, a ticker group, a grid of skin
 * buttons and a preview. DK fades in the background and slides the panel in. BJ and AnimateOut
 * reverse this, and EK hands each built element to UJ.AB. During a purchase, KM hides the ticker
 * and adds a second fade, LM and MM build dialog contents at TI + 11, OM fades that layer and
 * restores the ticker, and PM updates the bought skin's button.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using A;

namespace A
{
    public sealed class GCF : APE<DCF>, FW, ECF, LW, DW, IDisposable
    {
        private readonly List<MAF> skins;
        private readonly OZ panelFactory;
        private readonly RCF texts;
        private readonly LAF model;
        private JAF skinPreview;
        private VD skinNameLabel;
        private SM skinIcons;
        private MAF shownSkin;
        private EMD.DMD backgroundFade;
        private EMD.DMD purchaseFade;
        private QD root;
        private SM prestigeIcons;
        private EZB panel;
        private YL prestigeButton;
        private LZ prestigeExplained;
        private MAF selectedSkin;
        private List<IOE> skinButtons;
        private KI tickerGroup;

        public GCF(OZ a, LAF b, DCF c, RCF d) : base(c)
        {
            panelFactory = a;
            model = b;
            // CreateSkinButtons reads 42 entries from this list by index, so a shorter list throws
            // ArgumentOutOfRangeException during FK.
            skins = b.get_HB();
            // This starting selection is handed to the presenter in DK, so both sides agree before
            // the first click.
            selectedSkin = b.get_KB();
            texts = d;
            c.YC = this;
            JP(c.BF);
        }

        public void BJ(Action a)
        {
            ZI();
            AnimateOut(a);
        }

        public void KM()
        {
            ZI();
            HideTicker();
            // The purchase fade uses TI + 10, one below the TI + 11 that LM and MM pass to their
            // dialog contents, and above the background fade at TI.
            purchaseFade = EMD.BB(0f, 0.4f, 0.8f, TI + 10f, null, null);
        }

        public RV LM(MAF a)
        {
            return new DOE(TI + 11f, model.get_LB(), texts, a, OD.DB<KV>(), BM.EB);
        }

        public SV MM(MAF a)
        {
            return new COE(TI + 11f, model.get_LB(), model.get_MB(), texts, a, BM.EB);
        }

        public void NM()
        {
            ES.MB.VD().WB(0f);
        }

        public void OM()
        {
            purchaseFade.CB(0.3f, 0.4f);
            // Runs after a purchase dialog ends. ShowTicker and then AJ are chained after
            // MC.CB(1f), undoing the ZI and HideTicker calls made in KM.
            MC.CB(1f).GB(ShowTicker).GB(AJ).FB(null);
        }

        public void PM(MAF a)
        {
            // selectedSkin is updated at once, while the unlock and then the select run in that
            // order through the chain.
            selectedSkin = a;
            MC.CB(1f).GB(delegate
            {
                UnlockSkinButton(a);
            }).GB(delegate
            {
                SelectSkinButton(a);
            }).FB(null);
        }

        public void QM(MAF a)
        {
            // shownSkin is null on the first call, so that call always draws. Later calls skip the
            // label and preview update when the LB values match.
            if (shownSkin != null && a.LB == shownSkin.LB)
            {
                return;
            }

            ShowSkinName(a);
            skinPreview.KAB(a.LB);
        }

        protected override void DK(Action a)
        {
            // Pushing the view's selection to DCF first gives RestoreSelection a value to fall
            // back on.
            QC.FH(selectedSkin);
            QM(selectedSkin);
            backgroundFade = EMD.BB(0f, 0.4f, 0.9f, TI, null, null);
            JI.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(OG.BB(OG.BB(31f))), null, iTween.LoopType.none, a, null);
            ShowTicker();
            ES.MB.GD().WB(0f);
        }

        protected override void EK()
        {
            UJ.AB(root);
            UJ.AB(backgroundFade);
            UJ.AB(purchaseFade);
            UJ.AB(prestigeExplained);
            skinButtons.ForEach(delegate (IOE button)
            {
                UJ.AB(button);
            });
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>(prestigeIcons);
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>(skinIcons);
            UJ.AB(skinPreview);
        }

        protected override void FK()
        {
            prestigeIcons = new TM(OC.BB, PC.HB.BB, null).RB();
            root = new KI("BatSkinSelector", null, null, null, null, TI + 1f);
            panel = FDF.RB(root, (float)VG.BB(VG.BB(300f)), false, 25, 17, 0f, new QG((float)NG.BB(NG.BB(32f)), -WNF.NB), "Vertical Red Black Panel");
            FDF.IB(panel, texts.JB.LB, 2f, UG.CB(new UG(100f, 26f)), XQ.AO.WN.XC, null, "FancyTitle");
            FDF.GB(panel, panel.MR, new Action(QC.BF), null, null, 2f, UG.CB(new UG(843f, -34f)), "CloseButton").HS = 1.2f;
            CreateTicker();
            CreateSkinButtons();
            CreateSkinPreview();
        }

        private void AnimateOut(Action onDone)
        {
            HP();
            backgroundFade.CB(0f, 0.4f);
            JI.QB(panel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), null, new float?(WNF.NB + (float)WG.BB(WG.BB(100f))), null, iTween.LoopType.none, onDone, null);
            JI.QB(tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(WNF.NB), null, iTween.LoopType.none, null, null);
            SLD.JB();
            ES.MB.FD().WB(0f);
        }

        private void CreateSkinPreview()
        {
            skinNameLabel = FDF.OB(panel, "non", UG.CB(new UG(147f, 402f)), XQ.AO.JB(30, 0.4f, null), 2, TextAnchor.UpperCenter, null, 6f, null, 1f, null, null, default(CCText.BoundingMode), "bat name");
            skinPreview = new JAF(KAF.EB(null), "BatSkinHolder", UG.CB(new UG(44f, 127f)), panel, 0f);
        }

        private void CreateSkinButtons()
        {
            var num = 0;
            skinIcons = new TM(OC.CB, PC.HB.BB, null).RB();
            skinButtons = new List<IOE>();
            // This builds 6 rows of 7 buttons, 42 in total, and num equals i * 7 + j. For example,
            // i = 1 and j = 2 takes skins[9] and places it at (295 + 164, 26 + 82) = (459, 108).
            // Each click goes to QC.EH.
            for (var i = 0; i < 6; i++)
            {
                for (var j = 0; j < 7; j++)
                {
                    skinButtons.Add(new IOE(panel, skinIcons, skins[num++], new UG(295 + j * 82, 26 + i * 82), QC.EH));
                }
            }
        }

        private void CreateTicker()
        {
            tickerGroup = new KI("TickerGroup", null, null, root, null, 12f);
            prestigeButton = FDF.JB(tickerGroup, ONE.get_GB(), prestigeIcons.VB, UG.CB(new UG(-2f, 0f)), null, "Prestige", 2f, null, 1f);
            JI.JB(prestigeButton, ShowPrestigeExplained);
            FDF.OB(tickerGroup, JK.BB(texts.HB.LB, new object[] { model.get_IB() }), UG.CB(new UG(425f, 24f)), XQ.AO.DD, 2, TextAnchor.UpperCenter, null, 29f, Color.white, 1f, null, null, default(CCText.BoundingMode), "Text");
            tickerGroup.AM = WNF.NB;
        }

        private void SelectSkinButton(MAF skin)
        {
            foreach (var item in skinButtons)
            {
                // Matching is by LB. Only the first matching button is changed, and nothing
                // happens if none matches.
                if (item.GB == skin.LB)
                {
                    item.IB();
                    break;
                }
            }
        }

        private void HideTicker()
        {
            JI.QB(tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(WNF.NB), null, iTween.LoopType.none, null, null);
            SLD.GB();
        }

        private void OnPrestigeExplainedClosed()
        {
            // This reverses ShowPrestigeExplained: it disposes the panel, calls AJ to pair with
            // its ZI, and calls RK.PB to undo RK.LB on the button.
            prestigeExplained.Dispose();
            AJ();
            RK.PB(prestigeButton, true);
        }

        private void ShowPrestigeExplained()
        {
            RK.LB(prestigeButton, true);
            ZI();
            ((DW)(prestigeExplained = panelFactory.CreatePrestigeExplained(model.get_JB(), OnPrestigeExplainedClosed))).TI = TI + 15f;
            MC.EB(((DW)prestigeExplained).WI).GB(AJ).FB(null);
        }

        private void ShowTicker()
        {
            // CreateTicker leaves tickerGroup at WNF.NB, and HideTicker and AnimateOut move it
            // back there. This call moves it to WNF.NB minus the offset.
            JI.QB(tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(WNF.NB - (float)WG.BB(WG.BB(70f))), null, iTween.LoopType.none, null, null);
            SLD.KB(string.Empty, null);
        }

        private void ShowSkinName(MAF skin)
        {
            // shownSkin is set before the label changes, because QM compares against it to skip
            // repeated updates.
            shownSkin = skin;
            skinNameLabel.PR = shownSkin.NB;
            skinNameLabel.OR = XQ.AO.JB(30, 0.4f, null);
        }

        private void UnlockSkinButton(MAF skin)
        {
            foreach (var item in skinButtons)
            {
                if (item.GB == skin.LB)
                {
                    // This uses the same LB lookup as SelectSkinButton but calls JB. PM runs it
                    // before the select.
                    item.JB();
                    break;
                }
            }
        }
    }
}
