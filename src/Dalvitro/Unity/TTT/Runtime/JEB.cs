/*
 * BB creates an empty label under the parent; CB later writes JPB.QB.VB into it, with a style
 * picked by the value's digit count.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JEB : HEB
    {
        private VD feedback;

        public void BB(QD parent)
        {
            this.feedback = VD.LR("AmountLabel", string.Empty, XQ.AO.OB(0.4f, Color.black), null, parent,
                UG.CB(new UG(37f, 29f)), 3f, null, TextAnchor.MiddleCenter,
                TextAlignment.Center, 10f, 0.9f, null, default(global::CCText.BoundingMode));
        }

        public void CB()
        {
            if (SD.HR(this.feedback, null)) return;
            var multi = JPB.QB.VB;
            // Over 99 picks LB, 10 to 99 picks MB, and anything lower picks NB: 150 uses LB, 42
            // uses MB and 7 uses NB.
            this.feedback.OR = multi > 99
                ? XQ.AO.LB(0.2f, Color.black)
                : (multi > 9 ? XQ.AO.MB(0.2f, Color.black) : XQ.AO.NB(0.2f, Color.black));
            this.feedback.PR = multi.ToString();
        }
    }
}
