/*
 * Provides five JWF properties, AB through EB, mapped in order onto NGC.WB through NGC.AC; each
 * read constructs a new JWF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YXF : CEF
    {
        public YXF()
        {
        }

        public JWF AB => new JWF(NGC.WB);

        public JWF BB => new JWF(NGC.XB);

        public JWF CB => new JWF(NGC.YB);

        public JWF DB => new JWF(NGC.ZB);

        public JWF EB => new JWF(NGC.AC);
    }
}
