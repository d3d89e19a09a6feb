/*
 * Exposes eighteen JWF properties. AB through IB construct a new JWF from NGC.BC through NGC.JC in
 * order, and JB through RB build one from [RZE]-marked string literals. Each read builds a fresh
 * instance, and the class keeps no fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class ZXF : UZE
    {
        public ZXF()
        {
        }

        public JWF AB => new JWF(NGC.BC);

        public JWF BB => new JWF(NGC.CC);

        public JWF CB => new JWF(NGC.DC);

        public JWF DB => new JWF(NGC.EC);

        public JWF EB => new JWF(NGC.FC);

        public JWF FB => new JWF(NGC.GC);

        public JWF GB => new JWF(NGC.HC);

        public JWF HB => new JWF(NGC.IC);

        public JWF IB => new JWF(NGC.JC);

        /// <summary>
        /// From here on, each literal, including any digits in it, is passed to JWF exactly as
        /// written. Edits here change the value directly without touching NGC.
        /// </summary>
        [RZE]
        public JWF JB => new JWF("lost & found");

        [RZE]
        public JWF KB => new JWF("RAPID 5");

        [RZE]
        public JWF LB => new JWF("ATTACK 60");

        [RZE]
        public JWF MB => new JWF("SOLID 100");

        [RZE]
        public JWF NB => new JWF("SLICK 170");

        [RZE]
        public JWF OB => new JWF("ZING 195");

        [RZE]
        public JWF PB => new JWF("LOOPY 222");

        [RZE]
        public JWF QB => new JWF("SMASH 313");

        [RZE]
        public JWF RB => new JWF("the CREAM");
    }
}
