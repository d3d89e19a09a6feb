/*
 * Provides three JWF properties, each building a new JWF from a distinct NGC member whenever it is
 * read; no state is kept between reads.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CYF : PDF
    {
        public CYF()
        {
        }

        public JWF AB => new JWF(NGC.WC);

        public JWF BB => new JWF(NGC.YC);

        public JWF CB => new JWF(NGC.XC);
    }
}
