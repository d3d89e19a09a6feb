/*
 * Host starting state: a disconnect or opponent quit that arrives before PD picks a state still
 * switches to its state.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TNF : AJF
    {
        public override void FB()
        {
            this.AB.MB();
        }

        public override void GB()
        {
            this.AB.OB();
        }

        public TNF(JNF owner) : base(owner)
        {
        }
    }
}
