/*
 * Fourteen properties, AB through NB, each construct a new JWF from a distinct NGC member on every
 * read. Declaration order differs from name order (DB sits right after AB). Reordering them does
 * not change what each returns.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OYF : XJF
    {
        public OYF()
        {
        }

        public JWF AB => new JWF(NGC.PF);

        public JWF DB => new JWF(NGC.SF);

        public JWF BB => new JWF(NGC.QF);

        public JWF CB => new JWF(NGC.RF);

        public JWF EB => new JWF(NGC.TF);

        public JWF FB => new JWF(NGC.UF);

        public JWF GB => new JWF(NGC.VF);

        public JWF HB => new JWF(NGC.WF);

        public JWF IB => new JWF(NGC.XF);

        public JWF JB => new JWF(NGC.YF);

        public JWF KB => new JWF(NGC.ZF);

        public JWF LB => new JWF(NGC.AG);

        public JWF MB => new JWF(NGC.BG);

        public JWF NB => new JWF(NGC.CG);
    }
}
