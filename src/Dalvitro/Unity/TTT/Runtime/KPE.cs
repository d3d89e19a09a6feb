/*
 * JPE subclass that sets the flag on CB and clears it on DB. EB takes only strictly increasing
 * indices, stores each one as the counter, and then calls RB, OB and LB on the GQE. FB increments
 * the counter and GB calls QB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KPE : JPE
    {
        public KPE(GQE a, IPE b) : base(a, b)
        {
        }

        public override void EB(OSE a)
        {
            ushort index = a.get_FG();
            // Example: with the counter at 4, index 4 is dropped; index 5 sets the counter to 5
            // and goes on.
            if (index <= AB.get_DB()) return;

            AB.set_DB(index);

            BB.RB(a);
            BB.OB(a);

            BB.LB();
        }

        public override void FB()
        {
            // The ushort cast wraps 65535 around to 0.
            AB.set_DB((ushort) (AB.get_DB() + 1));
        }

        public override void GB()
        {
            BB.QB();
        }

        protected override void CB()
        {
            JB();
        }

        protected override void DB()
        {
            KB();
        }
    }
}
