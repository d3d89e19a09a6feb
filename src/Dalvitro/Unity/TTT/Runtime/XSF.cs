/*
 * Shows a results overlay: a title naming the player, a score line with both scores and a best-of
 * line, all built in NS from the constructor's readonly values. MS fades in a dimmer, slides the
 * title and best-of labels in from opposite directions and fades the score in, calling back when
 * the score fade ends. CP runs the reverse. The controller is a fresh NTF, and new scores need a
 * new instance.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class XSF : KVE<NTF>, TGB
    {
        private readonly int bestOf;
        private readonly int ownScore;
        private readonly int otherScore;
        private readonly JUF texts;
        private readonly string playerName;
        private YHC bestOfLabel;
        private BPD.APD dimmer;
        private OD root;
        private YHC scoreLabel;
        private YHC titleLabel;

        public XSF(string i, int n, int o, int p, JUF q) : base(new NTF())
        {
            this.playerName = i;
            this.ownScore = n;
            this.otherScore = o;
            this.bestOf = p;
            this.texts = q;
            this.MDB();
        }

        public void CP(System.Action i)
        {
            this.dimmer.CB(0.2f, 0.4f);
            ZH.QB(this.titleLabel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.5f), new float?(VHG.SB * 2), null, null, iTween.LoopType.none, null, null);
            ZH.QB(this.bestOfLabel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.5f), new float?(-VHG.SB), null, null, iTween.LoopType.none, null, null);
            // Only the score fade carries the callback, but the two slides also last 0.5s, so all
            // three finish together.
            NJ.EB(this.scoreLabel, 0f, null, iTween.EaseType.easeInQuad, null, true, iTween.LoopType.none, null, new float?(0.5f), null, i);
        }

        protected override void MS(System.Action i)
        {
            this.dimmer = BPD.BB(0f, 0.4f, 0.4f, 50f, null, null);
            this.root.SM(0f);
            NJ.HB(this.titleLabel, null, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, new float?(0.5f), new float?(-VHG.SB), null, null, null);
            // Moves opposite to the title: in MS the title moves by -SB and this label by 2*SB,
            // and CP mirrors this with 2*SB for the title and -SB for this label.
            NJ.HB(this.bestOfLabel, null, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, new float?(0.5f), new float?((float) (VHG.SB * 2)), null, null, null);
            NJ.DB(this.scoreLabel, 0f, new float?(0.2f), iTween.EaseType.easeOutQuad, true, iTween.LoopType.none, new float?(0.5f), null, i);
        }

        protected override void FR()
        {
            IJ.AB(this.root);
            IJ.AB(this.dimmer);
        }

        protected override void NS()
        {
            // The root gets 51, one above the 50 passed to the dimmer in MS, matching WSF, where
            // the root uses QO + 1 and the dimmer QO.
            this.root = new AI("GameResults", null, EG.CB(new EG(0f, 0f)), null, null, 51f);
            this.titleLabel = YHC.XR("Title", XJ.BB(this.texts.get_EB().get_IB(), new object[] { this.playerName }), XGC.PB, null, new float?(NG.BB(NG.BB(88f))), this.root, MG.CB(new MG(480f, 190f)), null, new float?(2f + YHC.JU(0.1f)), null, null, null, null, null, (GHC) 16, (XHC) 1, null, new float?(8.666667f), null, null, new float?(NG.BB(NG.BB(3.52f))), null, null, null, null, null, null, false);
            // The format arguments are own score, then other score: with 2 and 1, the text's first
            // placeholder gets 2 and the second gets 1.
            this.scoreLabel = YHC.XR("Score", XJ.BB(this.texts.get_DB().get_IB(), new object[] { this.ownScore, this.otherScore }), XGC.QB, null, new float?(NG.BB(NG.BB(111f))), this.root, MG.CB(new MG(480f, 320f)), null, new float?(2f + YHC.JU(0.1f)), null, null, null, null, null, (GHC) 16, (XHC) 1, null, new float?(10.931818f), null, null, new float?(NG.BB(NG.BB(4.44f))), null, null, null, null, null, null, false);
            this.bestOfLabel = YHC.XR("BestOf", this.GetBestOfText(), XGC.PB, null, new float?(NG.BB(NG.BB(48f))), this.root, MG.CB(new MG(480f, 420f)), null, new float?(2f + YHC.JU(0.1f)), null, null, null, null, null, (GHC) 16, (XHC) 1, null, new float?(11.52f), null, null, new float?(NG.BB(NG.BB(3.072f))), null, null, null, null, null, null, false);
            this.root.RM(0f);
        }

        private string GetBestOfText()
        {
            // Only 1, 3 and 5 have texts; any other count, such as 7 or 0, leaves the best-of
            // label empty.
            switch (this.bestOf)
            {
                case 1:
                    return this.texts.get_AB().get_IB();

                case 3:
                    return this.texts.get_BB().get_IB();

                case 5:
                    return this.texts.get_CB().get_IB();
            }
            return string.Empty;
        }
    }
}
