/*
 * A state that passes match and event messages, disconnects and leaves straight to the machine's
 * PB, QB, NB and OB, with no waiting in between.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class URE : CNE
    {
        public URE(ORE machine) : base(machine)
        {
        }

        public override void EB(DJE message)
        {
            AB.PB(message);
        }

        public override void FB(LCE message)
        {
            AB.QB(message);
        }

        public override void GB()
        {
            AB.NB();
        }

        public override void IB()
        {
            AB.OB();
        }
    }
}
