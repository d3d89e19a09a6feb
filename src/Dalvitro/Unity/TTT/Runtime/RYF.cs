/*
 * Offers ten JWF properties, AB through JB, each constructing a new JWF from a distinct NGC member
 * on every read; nothing is cached, so repeated reads yield separate instances.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RYF : DEF
    {
        public RYF()
        {
        }

        public JWF AB => new JWF(NGC.VB);

        public JWF BB => new JWF(NGC.VC);

        public JWF CB => new JWF(NGC.UL);

        public JWF DB => new JWF(NGC.VL);

        public JWF EB => new JWF(NGC.WL);

        public JWF FB => new JWF(NGC.XW);

        public JWF GB => new JWF(NGC.GY);

        public JWF HB => new JWF(NGC.HY);

        public JWF IB => new JWF(NGC.NY);

        public JWF JB => new JWF(NGC.XL);
    }
}
