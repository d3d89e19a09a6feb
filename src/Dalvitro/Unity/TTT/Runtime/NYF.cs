/*
 * Exposes a broad set of JWF properties, most built from NGC members and three from [RZE]-marked
 * literals. Each constructs a new JWF on every read, with no stored state. Properties are declared
 * out of name order, which changes nothing they return. CB shares NGC.GB with TXF.AB, and FB
 * shares NGC.FB with UXF.CB, so those members feed both classes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class NYF : SDF
    {
        public NYF()
        {
        }

        public JWF CC => new JWF(NGC.VE);

        public JWF DC => new JWF(NGC.DF);

        public JWF EC => new JWF(NGC.JF);

        public JWF IB => new JWF(NGC.QE);

        public JWF FC => new JWF(NGC.YE);

        public JWF JB => new JWF(NGC.UE);

        public JWF KB => new JWF(NGC.XE);

        public JWF LB => new JWF(NGC.ZE);

        public JWF MB => new JWF(NGC.CV);

        public JWF NB => new JWF(NGC.AF);

        public JWF GC => new JWF(NGC.RE);

        public JWF HC => new JWF(NGC.HF);

        public JWF IC => new JWF(NGC.EB);

        public JWF JC => new JWF(NGC.EF);

        public JWF KC => new JWF(NGC.KF);

        public JWF LC => new JWF(NGC.WE);

        public JWF MC => new JWF(NGC.TE);

        public JWF NC => new JWF(NGC.IF);

        /// <summary>
        /// AB and BB differ only by the space after the plus sign. Each literal has one {0}
        /// placeholder, so passing it to string.Format needs at least one argument.
        /// </summary>
        [RZE]
        public JWF AB => new JWF("+ {0}s");

        [RZE]
        public JWF BB => new JWF("+{0}s");

        public JWF CB => new JWF(NGC.GB);

        public JWF DB => new JWF(NGC.ME);

        public JWF EB => new JWF(NGC.OE);

        public JWF OB => new JWF(NGC.ZV);

        /// <summary>
        /// The literal uses non-Latin characters, so the source file must keep an encoding that
        /// preserves them.
        /// </summary>
        [RZE]
        public JWF PB => new JWF("プライバシー");

        public JWF QB => new JWF(NGC.BF);

        public JWF RB => new JWF(NGC.JX);

        public JWF SB => new JWF(NGC.TX);

        public JWF TB => new JWF(NGC.YX);

        public JWF UB => new JWF(NGC.CF);

        public JWF VB => new JWF(NGC.FF);

        public JWF WB => new JWF(NGC.GF);

        public JWF XB => new JWF(NGC.RY);

        public JWF YB => new JWF(NGC.LF);

        public JWF ZB => new JWF(NGC.MF);

        public JWF BC => new JWF(NGC.YDB);

        public JWF FB => new JWF(NGC.FB);

        public JWF GB => new JWF(NGC.EJ);

        public JWF HB => new JWF(NGC.PE);

        public JWF AC => new JWF(NGC.NF);
    }
}
