/*
 * Routes CB and the protected EB hook to the owner's YD and then SD, and routes FB to VD.
 */
namespace A
{
    public sealed class DIE : CIE
    {
        public DIE(WHE owner) : base(owner)
        {
        }
        public override void CB()
        {
            AB.YD();
            AB.SD();
        }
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
