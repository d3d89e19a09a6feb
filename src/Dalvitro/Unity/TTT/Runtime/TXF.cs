/*
 * Exposes one JWF property built from NGC.GB, the member NYF.CB also reads.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TXF : MDF
    {
        public TXF()
        {
        }

        public JWF AB => new JWF(NGC.GB);
    }
}
