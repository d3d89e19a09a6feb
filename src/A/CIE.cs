/*
 * Base for owner-bound handlers. It keeps the WHE owner in AB for subclasses, offers three public
 * no-op hooks, and exposes the protected hooks EB and FB only through GB and HB.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace A
{
    public abstract class CIE
    {
        protected readonly WHE AB;
        protected CIE(WHE owner)
        {
            AB = owner;
        }
        public virtual void BB()
        {
        }
        public virtual void CB()
        {
        }
        public virtual void DB()
        {
        }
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
        protected static void IB<TMessage>(TMessage message) where TMessage : class, CD
        {
            BD.AD.OC<TMessage>(message);
        }
    }
}
