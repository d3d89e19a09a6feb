/*
 * Guest selection state. Entry calls GQ on the view, and each start message calls the view's NQ
 * before switching to its start state. Back goes to disconnect confirm, and disconnect and
 * opponent quit go to their own states.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RNF : XIF
    {
        public override void DB()
        {
            ((ZDB)this.NB).GQ();
        }

        public override void GB()
        {
            this.AB.NB();
        }

        public override void EB(GUE message)
        {
            this.NB.NQ();
            this.AB.PB(message);
        }

        public override void FB(NNE message)
        {
            this.NB.NQ();
            this.AB.QB(message);
        }

        public override void HB()
        {
            this.AB.LB();
        }

        public override void IB()
        {
            this.AB.OB();
        }

        public RNF(HNF owner) : base(owner)
        {
        }
    }
}
