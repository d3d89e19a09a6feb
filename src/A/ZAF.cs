/*
 * Base for views that receive typed messages. KJ passes a message on to JM only while listening is
 * on and only when the message is a TMessage. IJ reports that type.
 */
namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;

    public abstract class ZAF<TController, TMessage> : APE<TController>, XY, DW where TController : IDisposable where TMessage : class, WY
    {
        private bool listening;

        protected ZAF(TController controller) : base(controller)
        {
            base.IP();
        }

        public abstract void BJ(Action onClosed);

        public void KJ(WY message)
        {
            if (!this.LT)
            {
                return;
            }
            TMessage typed = message as TMessage;
            if (typed == null)
            {
                return;
            }
            this.JM(typed);
        }
        public Type IJ
        {
            get
            {
                return typeof(TMessage);
            }
        }

        /// <summary>
        /// Subclasses can switch listening on but cannot read it. DK and FK both reset it to false,
        /// so it must be set after they run, or KJ drops every message.
        /// </summary>
        protected bool LT
        {
            private get
            {
                return this.listening;
            }
            set
            {
                this.listening = value;
            }
        }
        public virtual void JJ()
        {
        }
        protected virtual void JM(TMessage message)
        {
        }
        protected override void DK(Action onShown)
        {
            this.LT = false;
        }
        protected override void FK()
        {
            this.LT = false;
        }
    }
}
