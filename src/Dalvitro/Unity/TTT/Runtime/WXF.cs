/*
 * Exposes two JWF properties, built on each read from NGC.KB and NGC.LB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WXF : TZE
    {
        public WXF()
        {
        }

        public JWF AB => new JWF(NGC.KB);

        public JWF BB => new JWF(NGC.LB);
    }
}
