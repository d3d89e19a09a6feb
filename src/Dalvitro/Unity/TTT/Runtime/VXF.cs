/*
 * Pairs AB from NGC.JB with BB from NGC.KX, shared with KYF.BB; each read builds a new JWF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VXF : NJF
    {
        public VXF()
        {
        }

        public JWF AB => new JWF(NGC.JB);

        public JWF BB => new JWF(NGC.KX);
    }
}
