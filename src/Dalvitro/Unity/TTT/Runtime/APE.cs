/*
 * Abstract base for the modes that XOE switches between; each keeps a UOE target and overrides
 * whichever empty hooks it needs. GB and HB are the public entry and exit calls, and they forward
 * to the protected EB and FB hooks.
 */
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class APE
    {
        protected readonly UOE AB;

        protected APE(UOE a)
        {
            AB = a;
        }

        public virtual void BB() {}
        public virtual void CB() {}
        public virtual void DB() {}

        public void GB()
        {
            EB();
        }

        public void HB()
        {
            FB();
        }

        protected virtual void EB()
        {
        }

        protected virtual void FB()
        {
        }

        /// <summary>
        /// Passes the message to ZC.YC.OC; CPE uses this to send a new VFE before it calls into its
        /// target.
        /// </summary>
        protected static void IB<A>(A a) where A : class, AD
        {
            ZC.YC.OC(a);
        }
    }
}
