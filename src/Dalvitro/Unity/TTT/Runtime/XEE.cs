/*
 * Holds items passed to EB until BD.AD.JC invokes Flush, which hands each element of queue.FB() to
 * the DB subscribers. Flush stays attached until Dispose.
 */
using System;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XEE<A> : IDisposable
    {
        private readonly XSF<A> queue;
        private Action<A> handler;
        /// <summary>
        /// Static, so one no-op delegate is shared by every XEE of the same A.
        /// </summary>
        private static Action<A> emptyHandler;
        public XEE()
        {
            if (emptyHandler == null)
            {
                emptyHandler = Ignore;
            }
            // Starting from the no-op keeps handler non-null, even with no subscribers or after
            // all are removed.
            handler = emptyHandler;
            queue = new XSF<A>();
            BD.AD.JC += Flush;
        }        
        public event Action<A> DB
        {
            add { handler += value; }
            remove { handler -= value; }
        }        
        public void Dispose()
        {
            BD.AD.JC -= Flush;
        }        
        public void EB(A item)
        {
            queue.EB(item);
        }        
        private void Flush()
        {
            A[] items = queue.FB();
            foreach (A item in items)
            {
                handler(item);
            }
        }        
        private static void Ignore(A item)
        {
        }        
    }
}
