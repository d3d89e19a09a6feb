/*
 * Supplies five JWF values; each property constructs a new JWF from its own NGC member on every
 * read, and the class holds no fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AYF : ODF
    {
        public AYF()
        {
        }

        public JWF AB => new JWF(NGC.OF);

        public JWF BB => new JWF(NGC.KC);

        public JWF CB => new JWF(NGC.MY);

        public JWF DB => new JWF(NGC.LC);

        public JWF EB => new JWF(NGC.MC);
    }
}
