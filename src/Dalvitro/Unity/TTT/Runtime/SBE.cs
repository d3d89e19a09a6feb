/*
 * Extends the base KN by getting a handle from NR.PL for the stored resource, and passes that
 * handle to IJ.AB in LN.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SBE : RBE
    {
        private readonly HBB resource;
        private UZ handle;

        public SBE(MFE context, HBB resource) : base(context)
        {
            this.resource = resource;
        }

        protected override void KN()
        {
            base.KN();
            handle = NR.PL(resource);
        }

        protected override void LN()
        {
            IJ.AB(handle);
        }
    }
}
