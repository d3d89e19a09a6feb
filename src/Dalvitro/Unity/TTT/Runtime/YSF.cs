/*
 * Base for views that receive JGB messages and pass on only those of type T1, and only while the
 * listening flag is set. MS and NS clear the flag, so a subclass must set it through set_MLB
 * before it receives anything. MQ reports T1 so callers can tell which message type a view
 * handles.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public abstract class YSF<A, T1> : KVE<A>, KGB where A: IDisposable where T1: class, JGB
    {
        private bool isListening;

        protected YSF(A i) : base(i)
        {
            this.MDB();
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool get_MLB()
        {
            return this.isListening;
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void set_MLB(bool i)
        {
            this.isListening = i;
        }

        public abstract void CP(System.Action i);
        public void OQ(JGB i)
        {
            if (!this.get_MLB())
            {
                return;
            }
            T1 item;
            item = i as T1;
            // A message of any other JGB type is dropped silently and JR is not called.
            if (item == null)
            {
                return;
            }
            this.JR(item);
        }

        public Type MQ
        {
            get
            {
                return typeof(T1);
            }
        }

        public virtual void NQ()
        {
        }

        protected virtual void JR(T1 i)
        {
        }

        protected override void MS(System.Action i)
        {
            this.set_MLB(false);
        }

        protected override void NS()
        {
            this.set_MLB(false);
        }
    }
}
