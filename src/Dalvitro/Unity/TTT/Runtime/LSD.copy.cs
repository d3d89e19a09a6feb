/*
 * Base state for the FSD overlay. Every hook is a virtual no-op, so a state overrides only the
 * events it handles. KSD relays room events and its GSD calls to these hooks, and RO hands a new
 * state to the overlay's JB.
 */
using Lanrimex.Core.Networking;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Provides an abstract <see cref="PN"/> state for <see cref="FSD"/>.
    /// </summary>
    public abstract class LSD : PN
    {
        protected readonly FSD ZB;

        protected LSD(FSD overlay)
        {
            this.ZB = overlay;
        }
        public virtual void PL()
        {
        }
        public virtual void QL()
        {
        }
        public virtual void RL()
        {
        }
        public virtual void TL(INetworkInterface message)
        {
        }
        public virtual void UL()
        {
        }
        /// <summary>
        /// Subclasses use VL to start their work, such as XSD's optional timer; YL is where SSD and
        /// XSD dispose what VL created.
        /// </summary>
        public virtual void VL()
        {
        }
        public virtual void WL()
        {
        }
        public virtual void XL(string uri)
        {
        }
        public virtual void YL()
        {
        }
        public virtual void ZL()
        {
        }
        public virtual void AM()
        {
        }
        public virtual void BM()
        {
        }
        public virtual void CM()
        {
        }
        public virtual void DM()
        {
        }

        /// <summary>
        /// Some states call ZB.JB directly, which has the same effect.
        /// </summary>
        protected void RO(LSD state)
        {
            this.ZB.JB(state);
        }
    }
}
