/*
 * Holds fifteen JWF properties built from NGC members, plus MB, which maps an integer index to the
 * IB member of one of them. The sources DL, IL, LL, UK, BL and FL are also read by JYF, so changes
 * there reach both classes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QYF : UDF
    {
        public QYF()
        {
        }

        public JWF AB => new JWF(NGC.NL);

        public JWF BB => new JWF(NGC.DL);

        public JWF CB => new JWF(NGC.OL);

        public JWF DB => new JWF(NGC.IL);

        public JWF EB => new JWF(NGC.PL);

        public JWF FB => new JWF(NGC.LL);

        public JWF GB => new JWF(NGC.QL);

        public JWF HB => new JWF(NGC.UK);

        public JWF IB => new JWF(NGC.RL);

        public JWF JB => new JWF(NGC.BL);

        public JWF KB => new JWF(NGC.TL);

        public JWF LB => new JWF(NGC.FL);

        public JWF NB => new JWF(NGC.ZDB);

        public JWF OB => new JWF(NGC.DEB);

        public JWF PB => new JWF(NGC.EEB);

        /// <summary>
        /// MB picks one of twelve properties by index and returns that JWF's IB member; each call
        /// builds a fresh JWF through the chosen property. NB, OB and PB are never picked.
        /// </summary>
        [RZE]
        public string MB(int index)
        {
            // Only 0, 2, 4, 7, 9, 11, 13, 16, 18, 20, 22 and 25 match, and the mapping jumps
            // around the declaration order: index 13 returns CB.IB, while 18 returns BB.IB.
            switch (index)
            {
                case 0:
                    return AB.IB;

                case 2:
                    return IB.IB;

                case 4:
                    return GB.IB;

                case 7:
                    return EB.IB;

                case 9:
                    return HB.IB;

                case 11:
                    return KB.IB;

                case 13:
                    return CB.IB;

                case 16:
                    return JB.IB;

                case 18:
                    return BB.IB;

                case 20:
                    return LB.IB;

                case 22:
                    return DB.IB;

                case 25:
                    return FB.IB;
            }
            // Any other index, such as 1, 26 or a negative value, falls through to AB.IB, the same
            // result as index 0.
            return AB.IB;
        }
    }
}
