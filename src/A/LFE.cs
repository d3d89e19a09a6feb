/*
 * GFE subclass whose only action is calling HD.OQ when JM runs; UL and KM are empty.
 */
#pragma warning disable

namespace A
{
    public sealed class LFE : GFE
    {
        public LFE(QCE machine) : base(machine)
        {
        }

        public override void UL()
        {
        }

        protected override void JM()
        {
            HD.OQ();
        }

        protected override void KM()
        {
        }
    }
}
