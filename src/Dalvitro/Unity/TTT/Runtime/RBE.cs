/*
 * Base for steps whose KN only calls WK, with PM and LN left empty for subclasses to override.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class RBE : QBE
    {
        protected RBE(MFE context) : base(context)
        {
        }

        public override void PM()
        {
        }

        protected override void KN()
        {
            WK();
        }

        protected override void LN()
        {
        }
    }
}
