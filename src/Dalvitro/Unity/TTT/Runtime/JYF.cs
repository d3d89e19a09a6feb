/*
 * Exposes a large table of JWF properties, each constructing a new JWF from an NGC member on every
 * read. There are no fields, so nothing is cached or shared between reads. Several NGC members
 * feed more than one property. Those properties always yield JWFs built from the same source, and
 * changing such a member changes all of them together. Declaration order does not follow name
 * order (MB–SB sit before DB), which changes nothing any property returns.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class JYF : RDF
    {
        public JYF()
        {
        }

        public JWF AB => new JWF(NGC.YD);

        public JWF BB => new JWF(NGC.ZD);

        public JWF CB => new JWF(NGC.AE);

        public JWF MB => new JWF(NGC.BE);

        /// <summary>
        /// NB, OB and QC through TC all read NGC.FM, six properties on one source.
        /// </summary>
        public JWF NB => new JWF(NGC.FM);

        public JWF OB => new JWF(NGC.FM);

        /// <summary>
        /// PB, QB and WC all read NGC.CM; RB and SB below share NGC.DM.
        /// </summary>
        public JWF PB => new JWF(NGC.CM);

        public JWF QB => new JWF(NGC.CM);

        public JWF RB => new JWF(NGC.DM);

        public JWF SB => new JWF(NGC.DM);

        public JWF DB => new JWF(NGC.CE);

        public JWF EB => new JWF(NGC.DE);

        public JWF FB => new JWF(NGC.EE);

        public JWF GB => new JWF(NGC.FE);

        public JWF HB => new JWF(NGC.GE);

        public JWF IB => new JWF(NGC.HE);

        public JWF JB => new JWF(NGC.IE);

        public JWF KB => new JWF(NGC.JE);

        public JWF LB => new JWF(NGC.JCB);

        /// <summary>
        /// TB through EC read NGC.LJ through NGC.WJ in order, twelve properties on twelve members.
        /// </summary>
        public JWF TB => new JWF(NGC.LJ);

        public JWF UB => new JWF(NGC.MJ);

        public JWF VB => new JWF(NGC.NJ);

        public JWF WB => new JWF(NGC.OJ);

        public JWF XB => new JWF(NGC.PJ);

        public JWF YB => new JWF(NGC.QJ);

        public JWF ZB => new JWF(NGC.RJ);

        public JWF AC => new JWF(NGC.SJ);

        public JWF BC => new JWF(NGC.TJ);

        public JWF CC => new JWF(NGC.UJ);

        public JWF DC => new JWF(NGC.VJ);

        public JWF EC => new JWF(NGC.WJ);

        /// <summary>
        /// FC–NC repeat the trio NGC.DQ, NGC.MQ, NGC.BN three times: FC, IC and LC share DQ; GC, JC
        /// and MC share MQ; HC, KC and NC share BN.
        /// </summary>
        public JWF FC => new JWF(NGC.DQ);

        public JWF GC => new JWF(NGC.MQ);

        public JWF HC => new JWF(NGC.BN);

        public JWF IC => new JWF(NGC.DQ);

        public JWF JC => new JWF(NGC.MQ);

        public JWF KC => new JWF(NGC.BN);

        public JWF LC => new JWF(NGC.DQ);

        public JWF MC => new JWF(NGC.MQ);

        public JWF NC => new JWF(NGC.BN);

        /// <summary>
        /// OC and PC share NGC.GM; UC and VC below share NGC.EM.
        /// </summary>
        public JWF OC => new JWF(NGC.GM);

        public JWF PC => new JWF(NGC.GM);

        public JWF QC => new JWF(NGC.FM);

        public JWF RC => new JWF(NGC.FM);

        public JWF SC => new JWF(NGC.FM);

        public JWF TC => new JWF(NGC.FM);

        public JWF UC => new JWF(NGC.EM);

        public JWF VC => new JWF(NGC.EM);

        public JWF WC => new JWF(NGC.CM);

        /// <summary>
        /// From XC on, each property reads its own NGC member. GD, ND, PD, RD, TD and WD read
        /// members that QYF also uses, so a change there affects both classes.
        /// </summary>
        public JWF XC => new JWF(NGC.KK);

        public JWF YC => new JWF(NGC.LK);

        public JWF ZC => new JWF(NGC.MK);

        public JWF AD => new JWF(NGC.NK);

        public JWF BD => new JWF(NGC.PK);

        public JWF CD => new JWF(NGC.QK);

        public JWF DD => new JWF(NGC.RK);

        public JWF ED => new JWF(NGC.SK);

        public JWF FD => new JWF(NGC.TK);

        public JWF GD => new JWF(NGC.UK);

        public JWF HD => new JWF(NGC.VK);

        public JWF ID => new JWF(NGC.WK);

        public JWF JD => new JWF(NGC.XK);

        public JWF KD => new JWF(NGC.YK);

        public JWF LD => new JWF(NGC.ZK);

        public JWF MD => new JWF(NGC.AL);

        public JWF ND => new JWF(NGC.BL);

        public JWF OD => new JWF(NGC.CL);

        public JWF PD => new JWF(NGC.DL);

        public JWF QD => new JWF(NGC.EL);

        public JWF RD => new JWF(NGC.FL);

        public JWF SD => new JWF(NGC.HL);

        public JWF TD => new JWF(NGC.IL);

        public JWF UD => new JWF(NGC.JL);

        public JWF VD => new JWF(NGC.KL);

        public JWF WD => new JWF(NGC.LL);

        public JWF XD => new JWF(NGC.ML);

        public JWF YD => new JWF(NGC.ZU);
    }
}
