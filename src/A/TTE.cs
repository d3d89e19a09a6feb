/*
 * A flow state whose HB just calls the flow's SB.
 */
namespace A
{
    public sealed class TTE : QTE
    {
        public TTE(ATE flow) : base(flow)
        {
        }

        public override void HB()
        {
            AB.SB();
        }
    }
}
