/*
 * Provides thirteen JWF properties, AB through MB, mapped in order onto NGC.XJ through NGC.JK.
 * Each read constructs a new JWF, and the class keeps no fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PYF : TDF
    {
        public PYF()
        {
        }

        public JWF AB => new JWF(NGC.XJ);

        public JWF BB => new JWF(NGC.YJ);

        public JWF CB => new JWF(NGC.ZJ);

        public JWF DB => new JWF(NGC.AK);

        public JWF EB => new JWF(NGC.BK);

        public JWF FB => new JWF(NGC.CK);

        public JWF GB => new JWF(NGC.DK);

        public JWF HB => new JWF(NGC.EK);

        public JWF IB => new JWF(NGC.FK);

        public JWF JB => new JWF(NGC.GK);

        public JWF KB => new JWF(NGC.HK);

        public JWF LB => new JWF(NGC.IK);

        public JWF MB => new JWF(NGC.JK);
    }
}
