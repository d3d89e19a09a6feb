/*
 * Fills a NEF with two graphics from one icon atlas, NUE.BB and NUE.AB, each paired with a text
 * label holding stats.DB.IB and stats.BB.IB respectively. The labels use the same font size, width
 * and spacing values.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RFF : NEF
    {
        /// <summary>
        /// Kept as a field so that ZM can pass it to EM.AB.
        /// </summary>
        private readonly HM iconAtlas;

        public RFF(XJF stats, ND owner) : base(owner)
        {
            iconAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.LD, null).LB();
            JVF.FB(this, iconAtlas.OB, NUE.BB, MG.CB(new MG(138f, 178f)), null, default(Vector3), 2f, 1f,
                "Western Graphic", MM.Default);
            YHC.XR("Western", stats.DB.IB, null, LQ.JN.DB, NG.BB(NG.BB(26f)), this, MG.CB(new MG(181f, 340f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(160f)), null,
                GHC.Lower, XHC.Layer, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(2.6f)), null, null, null, null, null, null, false);
            JVF.FB(this, iconAtlas.OB, NUE.AB, MG.CB(new MG(344f, 178f)), null, default(Vector3), 2f, 1f,
                "Penhold Graphic", MM.Default);
            YHC.XR("Penhold", stats.BB.IB, null, LQ.JN.DB, NG.BB(NG.BB(26f)), this, MG.CB(new MG(386f, 340f)), null,
                2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(160f)), null,
                GHC.Lower, XHC.Layer, ZHC.LeftAndRightTopToBottom,
                null, null, null, NG.BB(NG.BB(2.6f)), null, null, null, null, null, null, false);
        }

        protected override void ZM()
        {
            base.ZM();
            // Runs after base.ZM, so the atlas is handed to EM.AB only once the base ZM has
            // finished.
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(iconAtlas);
        }
    }
}
