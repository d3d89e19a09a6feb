/*
 * GFE subclass whose UL, JM and KM overrides are all empty, so it adds no behaviour.
 */
#pragma warning disable

namespace A
{
    public sealed class KFE : GFE
    {
        public KFE(QCE machine) : base(machine)
        {
        }

        public override void UL()
        {
        }

        protected override void JM()
        {
        }

        protected override void KM()
        {
        }
    }
}
