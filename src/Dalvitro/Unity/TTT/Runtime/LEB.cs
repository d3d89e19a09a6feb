/*
 * Stores count plus one and shows it in the label CB creates; DB must follow CB and rewrites the
 * text as amount minus one, so count 4 shows "5" and then "4".
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LEB : KEB
    {
        private readonly int amount;
        private VD feedback;

        public LEB(int count) { this.amount = count + 1; }

        public void CB(QD parent, SM style)
        {
            this.feedback = VD.LR("AmountLabel", this.amount.ToString(), XQ.AO.QB(0.4f, Color.black), null, parent,
                UG.CB(new UG(536f, 116f)), 30f, null, TextAnchor.MiddleCenter,
                TextAlignment.Center, 10f, 0.9f, null, default(global::CCText.BoundingMode));
        }

        public void DB() { this.feedback.PR = (this.amount - 1).ToString(); }
    }
}
