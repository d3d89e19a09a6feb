/*
 * Base for handlers that share a KJE state object and a JIE host. IB and JB are the public entry
 * points and forward to the overridable DB and EB. KB and LB set and clear the flag AB.DB. MB
 * passes AB.EB to the host's NB only while that flag is set. The flag lives in the passed-in KJE,
 * so every holder of that object sees the same value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class OEE
    {
        protected readonly KJE AB;
        protected readonly JIE BB;

        protected OEE(JIE host, KJE state)
        {
            BB = host;
            AB = state;
        }

        public void IB()
        {
            DB();
        }

        public void JB()
        {
            EB();
        }

        /// <summary>
        /// Setting an already set flag changes nothing, so repeated calls act like one.
        /// </summary>
        protected void KB()
        {
            if (AB.DB) return;
            AB.DB = true;
        }

        protected void LB() => AB.DB = false;

        protected virtual void DB() { }

        protected virtual void EB() { }

        public virtual void FB(GME message) { }

        public virtual void GB() { }

        public virtual void HB() { }

        public void MB()
        {
            if (!AB.DB) return;
            BB.NB(AB.EB);
        }
    }
}
