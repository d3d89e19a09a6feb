/*
 * Pairs an [RZE]-marked literal in AB with BB from NGC.ZX, a source shared with GYF.BB and MYF.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LYF : NJF
    {
        public LYF()
        {
        }

        [RZE]
        public JWF AB => new JWF("");

        public JWF BB => new JWF(NGC.ZX);
    }
}
