/*
 * Overrides only CB, which calls the owner's WD; the other hooks stay no-ops.
 */
namespace A
{
    public sealed class FIE : CIE
    {
        public FIE(WHE owner) : base(owner)
        {
        }
        public override void CB()
        {
            AB.WD();
        }
    }
}
