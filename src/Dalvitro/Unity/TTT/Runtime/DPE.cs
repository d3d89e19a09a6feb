/*
 * Default mode, whose only override is CB calling WD; on XOE that switches to BPQ.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DPE : APE
    {
        public DPE(UOE a) : base(a)
        {
        }

        public override void CB()
        {
            AB.WD();
        }
    }
}
