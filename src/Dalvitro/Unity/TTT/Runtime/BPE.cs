/*
 * Mode whose CB and enter hook both call YD and then SD on the target, and whose exit hook calls
 * VD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BPQ : APE
    {
        public BPQ(UOE a) : base(a)
        {
        }

        public override void CB()
        {
            AB.YD();
            AB.SD();
        }

        /// <summary>
        /// Entering runs the same pair as CB, so YD's SB setup is redone on every switch into this
        /// mode.
        /// </summary>
        protected override void EB()
        {
            AB.YD();
            AB.SD();
        }

        protected override void FB()
        {
            AB.VD();
        }
    }
}
