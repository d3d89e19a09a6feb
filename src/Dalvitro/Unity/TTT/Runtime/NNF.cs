/*
 * Guest starting state: it forwards start messages, disconnects and opponent quits straight to
 * their HNF states without any view calls.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NNF : XIF
    {
        public override void EB(GUE message)
        {
            this.AB.PB(message);
        }

        public override void FB(NNE message)
        {
            this.AB.QB(message);
        }

        public override void GB()
        {
            this.AB.NB();
        }

        public override void IB()
        {
            this.AB.OB();
        }

        public NNF(HNF owner) : base(owner)
        {
        }
    }
}
