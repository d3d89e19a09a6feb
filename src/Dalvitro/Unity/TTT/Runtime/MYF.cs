/*
 * Pairs AB from NGC.LE with BB from NGC.ZX, the source GYF.BB and LYF.BB also use.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MYF : NJF
    {
        public MYF()
        {
        }

        public JWF AB => new JWF(NGC.LE);

        public JWF BB => new JWF(NGC.ZX);
    }
}
