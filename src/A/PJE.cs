/*
 * Message with type code 33 and no fields; it overrides GE to return 1000, where RJE returns 100.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class PJE : KEE
    {
        protected override int? GE
        {
            get
            {
                return 1000;
            }
        }

        public override byte RD
        {
            get
            {
                return 33;
            }
        }
    }
}
