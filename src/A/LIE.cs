/*
 * Base for handlers that share a KIE state and an IJE owner. JB sets the state's CB flag and KB
 * clears it, and LB passes the state's DB to the owner's MB only while that flag is set.
 */
namespace A
{
    public abstract class LIE
    {
        protected readonly KIE AB;
        protected readonly IJE BB;
        protected LIE(IJE owner, KIE state)
        {
            BB = owner;
            AB = state;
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
            if (AB.CB) return;
            AB.CB = true;
        }
        protected void KB()
        {
            AB.CB = false;
        }
        protected virtual void CB()
        {
        }
        protected virtual void DB()
        {
        }
        public virtual void EB(QLE session)
        {
        }
        public virtual void FB()
        {
        }
        public virtual void GB()
        {
        }
        public void LB()
        {
            if (!AB.CB) return;
            BB.MB(AB.DB);
        }
    }
}
