/*
 * Pairs AB from NGC.KE with BB from NGC.KX, the member VXF.BB also reads; each read builds a new
 * JWF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KYF : NJF
    {
        public KYF()
        {
        }

        public JWF AB => new JWF(NGC.KE);

        public JWF BB => new JWF(NGC.KX);
    }
}
