/*
 * Builds a panel with a title, body text, a close button and a footer taken from an XWE object,
 * and animates it in and out. The constructor makes this instance the JCF's YC and passes b.BF to
 * JP. FK builds everything under root at TI + 1. DK adds a fade at TI and slides the panel in. BJ
 * calls HP, fades out and slides the panel away, handing its callback a to that tween. EK passes
 * root and fade to UJ.AB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using A;

namespace A
{
    public sealed class ICF : APE<JCF>, NZ, HCF, LW, DW, IDisposable
    {
        private readonly XWE reputation;
        private readonly QCF texts;
        private EMD.DMD fade;
        private QD root;
        private EZB panel;

        public ICF(XWE a, JCF b, QCF c) : base(b)
        {
            reputation = a;
            texts = c;
            b.YC = this;
            JP(b.BF);
        }

        public void BJ(Action a)
        {
            HP();
            fade.CB(0f, 0.4f);
            ES.MB.FD().WB(0f);
            // The caller's continuation a goes to this tween call, not to the fade, so it is tied
            // to the panel's movement.
            JI.QB(panel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), null, new float?(WNF.NB + (float)WG.BB(WG.BB(50f))), null, iTween.LoopType.none, a, null);
        }

        protected override void DK(Action a)
        {
            // The fade uses TI while root was built at TI + 1, one level above it.
            fade = EMD.BB(0f, 0.4f, 0.8f, TI, null, null);
            JI.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(OG.BB(OG.BB(154f))), null, iTween.LoopType.none, a, null);
            ES.MB.GD().WB(0f);
        }

        protected override void EK()
        {
            UJ.AB(root);
            UJ.AB(fade);
        }

        protected override void FK()
        {
            root = new KI("ReputationExplained", null, null, null, null, TI + 1f);
            panel = FDF.BB(root, 18, 9, MG.CB(new MG(159f, -500f)), 0f, "Black Panel");
            FDF.AB(panel, texts.DB.LB, UG.CB(new UG(322f, 30f)), XQ.AO.PB(0.5f, null), 2, TextAnchor.UpperCenter, null, 15f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            FDF.OB(panel, texts.AB.LB, texts.AB.PB(321, 103), XQ.AO.MC, 2, TextAnchor.UpperCenter, null, 17f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            FDF.GB(panel, panel.MR, new Action(QC.BF), null, null, 2f, UG.CB(new UG(593f, -23f)), "CloseButton");
            var layout = OQC.KT(panel);
            layout.QL = new global::UnityEngine.Vector3((float)VG.BB(VG.BB(137f)), (float)WG.BB(WG.BB(92f)), 2f);
            layout.LT = 1f;
            CreateFooter();
        }

        private void CreateFooter()
        {
            // The footer's first label is always added. Its text, position and style all come from
            // reputation.
            var footer = new KI("FooterHolder", null, reputation.GB, panel, null, 0f);
            FDF.OB(footer, reputation.HB.LB, reputation.HB.PB(0, 0), ((WD<XD>)reputation.FB()).RB(), 2, TextAnchor.UpperCenter, null, 20f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            // When reputation.IB is true the method returns here, so the second label built from
            // reputation.JB is never created.
            if (reputation.IB)
            {
                return;
            }
            var text = JK.BB("{0}R", new object[] { reputation.JB });
            FDF.OB(footer, text, texts.CB.PB(384, 0), XQ.AO.DD, 2, TextAnchor.UpperCenter, TextAlignment.Left, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
        }
    }
}
