/*
 * Builds a dialog under an AI named SkinPointOfSaleSuccessDialog. Its panel holds a title, the
 * skin name, a body text formatted with bodyArgument, a continue button and a WDC preview of the
 * purchased skin. SB appends a continuation, starts the entry tween and calls KB on the preview.
 * The continue button then runs that continuation. QB, also reached through RB, starts an exit
 * tween whose completion callback is Dispose, which passes the root and the preview to IJ.AB.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JFF : ECB, CCB, IDisposable
    {
        private readonly int number;
        private readonly OSF skin;
        private readonly OD root;
        private readonly KJ context;
        private readonly CHC panel;
        private readonly QUF texts;
        /// <summary>
        /// Starts as an empty lambda, so OnContinue can invoke it even if SB was never called. SB
        /// adds to it with +=, so repeated SB calls queue every action they were given.
        /// </summary>
        private Action onContinue = () => { };
        private WDC preview;
        
        public JFF(float depth, int count, string bodyArgument, QUF textSet, OSF purchasedSkin, KJ style = null)
        {
            number = count;
            texts = textSet;
            skin = purchasedSkin;
            context = style;
            root = new AI("SkinPointOfSaleSuccessDialog", null, EG.CB(new EG(0f, 0f)), null, null, depth);
            panel = JVF.LB(root, 0.35f, false, 0x12, 0xb, 0f, new IG((float) NG.BB(NG.BB(160f)), (float) (-VHG.PB)), "Vertical Red Black Panel");
            AddTitle();
            AddSkinName();
            // The body string comes from XJ.BB applied to the QUF's GB.IB, with bodyArgument as
            // the single format argument.
            AddBody(XJ.BB(textSet.GB.IB, new object[] { bodyArgument }));
            AddContinueButton();
            // The preview is parented to panel, so it has to be created after the panel is
            // assigned. QB does not touch it, but SB and Dispose rely on this field being set.
            CreatePreview();
        }

        public void QB()
        {
            // Dispose is the tween's completion callback, so the root and the preview are handed
            // to IJ.AB only once this tween finishes.
            ZH.QB(panel, null, global::iTween.EaseType.linear, true, null, 0.4f, null, (float) VHG.PB, null,
                global::iTween.LoopType.none, Dispose, null);
            TR.MB.FD().WB(0);
        }

        public void Dispose()
        {
            IJ.AB(root);
            IJ.AB(preview);
        }

        public void RB()
        {
            QB();
        }

        public void SB(Action then)
        {
            onContinue += then;
            TR.MB.GD().WB(0);
            ZH.QB(panel, null, global::iTween.EaseType.linear, true, null, 0.4f, null, OG.BB(OG.BB(140f)), null,
                global::iTween.LoopType.none, OnShown, null);
            // Called right after the entry tween is set up rather than from OnShown, so it does
            // not wait for that tween to complete.
            preview.KB();
        }

        private void AddSkinName()
        {
            YHC.XR("Title", skin.get_KB(), null, LQ.JN.DB, NG.BB(NG.BB(40f)), panel, MG.CB(new MG(422f, 77f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(370f)), null,
                GHC.Context, XHC.Layer, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
        }
        
        private void CreatePreview()
        {
            preview = new WDC(number, panel, MG.CB(new MG(110f, 196f)), UH.CB(new UH(210f, 240f)), null,
                skin.get_IB(), context ?? WTC.GB);
        }

        private void AddBody(string text)
        {
            YHC.XR("Body", text, null, LQ.JN.BB, NG.BB(NG.BB(30f)), panel, MG.CB(new MG(422f, 166f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(400f)), null,
                GHC.Lower, XHC.Layer, ZHC.LeftToRightTopToBottom,
                null, null, null, null, null, null, null, null, null, null, false);
        }

        private void AddContinueButton()
        {
            CHC parent = panel;
            string label = texts.BB.IB;
            IG size = MG.CB(new MG(430f, 284f));
            JVF.DB(parent, label, OnContinue, MM.Upper, size, 2f, "ContinueButton");
        }

        private void AddTitle()
        {
            YHC title = YHC.XR("Title", texts.CB.IB.ToUpper(), XGC.JB, null, NG.BB(NG.BB(70f)), panel,
                MG.CB(new MG(140f, 13f)), null, 4f, null, null, null, null, null,
                GHC.Lower, XHC.Layer, ZHC.RightToLeftTopToBottom,
                null, null, null, null, null, null, null, null, null, null, false);
            YJ.NB(title, 1.2f);
        }

        private void OnContinue()
        {
            // ZC.WC.HB is called before the continuation, so anything the continuation does comes
            // after it.
            ZC.WC.HB();
            onContinue();
        }

        /// <summary>
        /// Static because it touches only ZC.WC and TR.MB and TR.LB, and no state of this dialog.
        /// It is the completion callback of the tween started in SB.
        /// </summary>
        private static void OnShown()
        {
            ZC.WC.IB();
            TR.MB.UD().WB(0f);
            TR.LB.AB().WB(0.3f);
        }
    }
}
