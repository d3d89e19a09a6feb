/*
 * Exposes three JWF properties built from NGC.IB, NGC.HB and NGC.FB; CB shares NGC.FB with NYF.FB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UXF : MJF
    {
        public UXF()
        {
        }

        public JWF BB => new JWF(NGC.HB);

        public JWF CB => new JWF(NGC.FB);

        public JWF AB => new JWF(NGC.IB);
    }
}
