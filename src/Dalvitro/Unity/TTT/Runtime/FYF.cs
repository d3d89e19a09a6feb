/*
 * Offers ten JWF properties, each constructing a new JWF from an NGC member on every read. DB
 * reads NGC.AM, the same member HYF.AB uses, so a change to that member affects both classes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FYF : QDF
    {
        public FYF()
        {
        }

        public JWF AB => new JWF(NGC.ID);

        public JWF BB => new JWF(NGC.JD);

        public JWF CB => new JWF(NGC.KD);

        public JWF DB => new JWF(NGC.AM);

        public JWF EB => new JWF(NGC.LD);

        public JWF FB => new JWF(NGC.MD);

        public JWF GB => new JWF(NGC.ND);

        public JWF HB => new JWF(NGC.OD);

        public JWF IB => new JWF(NGC.PD);

        public JWF JB => new JWF(NGC.QD);
    }
}
