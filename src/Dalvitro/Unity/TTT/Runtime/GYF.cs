/*
 * Pairs AB, built from NGC.RD, with BB, built from NGC.ZX, which LYF.BB and MYF.BB also read.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GYF : NJF
    {
        public GYF()
        {
        }

        public JWF AB => new JWF(NGC.RD);

        public JWF BB => new JWF(NGC.ZX);
    }
}
