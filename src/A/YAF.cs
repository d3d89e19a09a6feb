/*
 * Shows an end-of-game overlay with three labels: a title formatted with the player name, a score
 * formatted with both scores, and a best-of line. FK lays them out in one column at x 480, at y
 * 190, 320 and 420. DK creates a dimmer, tweens the title and best-of label by opposite offsets,
 * and tweens the score label after a 0.2-second delay. It calls onShown when that tween ends at
 * 0.7 seconds. BJ moves the title and best-of label the other way and calls onClosed when the
 * score tween finishes after 0.5 seconds.
 */
namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;
    using Lanrimex.Core;
    using EaseType = global::iTween.EaseType;
    using LoopType = global::iTween.LoopType;

    public sealed class YAF : APE<OBF>, GZ, DW
    {
        private readonly int bestOf;
        private readonly int firstScore;
        private readonly int secondScore;
        private readonly KCF texts;
        private readonly string playerName;
        private RND bestOfLabel;
        private EMD.DMD dimmer;
        private QD root;
        private RND scoreLabel;
        private RND titleLabel;

        public YAF(string playerName, int firstScore, int secondScore, int bestOf, KCF texts) : base(new OBF())
        {
            this.playerName = playerName;
            this.firstScore = firstScore;
            this.secondScore = secondScore;
            this.bestOf = bestOf;
            this.texts = texts;
            base.IP();
        }

        /// <summary>
        /// All three tweens last 0.5 seconds, so onClosed, which is hooked to the score tween, runs
        /// as the title and best-of moves also end.
        /// </summary>
        public void BJ(Action onClosed)
        {
            this.dimmer.CB(0.2f, 0.4f);
            RND title = this.titleLabel;
            float? titleDuration = 0.5f;
            float? titlePosition = (float)(WNF.OB * 2);
            JI.QB(title, null, EaseType.easeInQuad, null, null, titleDuration, titlePosition, null, null, LoopType.none, null, null);
            RND bestOfText = this.bestOfLabel;
            float? bestOfDuration = 0.5f;
            float? bestOfPosition = (float)(-WNF.OB);
            JI.QB(bestOfText, null, EaseType.easeInQuad, null, null, bestOfDuration, bestOfPosition, null, null, LoopType.none, null, null);
            RND score = this.scoreLabel;
            float? scoreDuration = 0.5f;
            ZJ.EB(score, 0f, null, EaseType.easeInQuad, null, true, LoopType.none, null, scoreDuration, null, onClosed);
        }
        /// <summary>
        /// Maps the series length to a text: 1, 3 and 5 pick AB, BB and CB, and any other count,
        /// such as 7 or 0, yields an empty label.
        /// </summary>
        private string GetBestOfText()
        {
            switch (this.bestOf)
            {
                case 1:
                    return this.texts.AB.LB;
                case 3:
                    return this.texts.BB.LB;
                case 5:
                    return this.texts.CB.LB;
                default:
                    return string.Empty;
            }
        }

        protected override void DK(Action onShown)
        {
            // Passes 50 here, one below the 51 that FK gives the root, the same one-step pairing
            // as UAF's TI and TI + 1.
            this.dimmer = EMD.BB(0f, 0.4f, 0.4f, 50f, null, null);
            this.root.LM(0f);
            RND title = this.titleLabel;
            float? titleDuration = 0.5f;
            // The title moves by -WNF.OB on entry and the best-of label by twice WNF.OB, in the
            // opposite direction.
            float? titleOffset = (float)(-WNF.OB);
            ZJ.HB(title, null, EaseType.easeOutQuad, LoopType.none, null, Space.Self, titleDuration, titleOffset, null, null, null);
            RND bestOfText = this.bestOfLabel;
            float? bestOfDuration = 0.5f;
            float? bestOfOffset = (float)(WNF.OB * 2);
            ZJ.HB(bestOfText, null, EaseType.easeOutQuad, LoopType.none, null, Space.Self, bestOfDuration, bestOfOffset, null, null, null);
            RND score = this.scoreLabel;
            float? scoreDelay = 0.2f;
            float? scoreDuration = 0.5f;
            ZJ.DB(score, 0f, scoreDelay, EaseType.easeOutQuad, true, LoopType.none, scoreDuration, null, onShown);
        }
        protected override void EK()
        {
            UJ.AB(this.root);
            UJ.AB(this.dimmer);
        }
        protected override void FK()
        {
            this.root = new KI("GameResults", null, MG.CB(new MG(0f, 0f)), null, null, 51f);
            this.titleLabel = FDF.IB(this.root, JK.BB(this.texts.EB.LB, new object[] { this.playerName }), 2f, UG.CB(new UG(480f, 190f)), XQ.AO.WN.LD, null, "Title");
            this.scoreLabel = FDF.IB(this.root, JK.BB(this.texts.DB.LB, new object[] { this.firstScore, this.secondScore }), 2f, UG.CB(new UG(480f, 320f)), XQ.AO.WN.UC, null, "Score");
            this.bestOfLabel = FDF.IB(this.root, this.GetBestOfText(), 2f, UG.CB(new UG(480f, 420f)), XQ.AO.WN.YC, null, "BestOf");
            this.root.KM(0f);
        }
    }
}
