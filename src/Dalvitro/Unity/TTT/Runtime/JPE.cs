/*
 * Abstract base that pairs a GQE with an IPE state. HB and IB forward to the protected CB and DB
 * hooks, JB sets the IPE flag and KB clears it. LB passes the stored counter to BB.MB only while
 * the flag is set, so it does nothing between KB and the next JB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class JPE
    {
        protected readonly GQE BB;
        protected readonly IPE AB;

        protected JPE(GQE a, IPE b)
        {
            BB = a;
            AB = b;
        }

        public void HB()
        {
            CB();
        }

        public void IB()
        {
            DB();
        }

        protected void JB()
        {
            if (AB.get_CB()) return;

            AB.set_CB(true);
        }

        protected void KB()
        {
            AB.set_CB(false);
        }

        protected virtual void CB() {}
        protected virtual void DB() { }

        public virtual void EB(OSE a) { }
        public virtual void FB() { }
        public virtual void GB() { }

        public void LB()
        {
            if (!AB.get_CB()) return;

            BB.MB(AB.get_DB());
        }
    }
}
