/*
 * Base for a screen element that wraps disposable content of type T and ties it to the back
 * button. UI sets RC and lets the subclass run DK. Only once DK's callback fires does it register
 * the back action and pass the caller's callback on to HG.BB. WI runs VI, then UI, then the
 * caller's callback in one MC chain. Subclasses choose a back action through JP or KP, or opt out
 * through IP, which must come before any action is set. Dispose runs once and tears down RB and
 * the back action before EK and finally the content.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public abstract class APE<T> : DW, IDisposable
        where T : IDisposable
    {
        protected static readonly PDF OC;
        protected static readonly YDF PC;

        private readonly BackAction backAction;

        protected readonly VC RB;
        protected readonly T QC;

        private bool disposed;
        protected bool RC;
        private float timeValue;
        public float TI
        {
            protected get { return this.timeValue; }
            set { this.timeValue = value; }
        }

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so this runs once for each
        /// T and copies both text sets from NNE.DB.
        /// </summary>
        static APE()
        {
            var texts = NNE.DB;
            OC = texts.EB;
            PC = texts.FB;
        }

        protected APE(T content)
        {
            this.RB = new VC();
            this.QC = content;
            this.backAction = new BackAction();
            this.TI = 0;
        }

        public void ZI()
        {
            BD.YC.HB();
        }
        public void UI(Action callback)
        {
            this.RC = true;

            this.DK(() =>
            {
                // Registration waits for the subclass callback; Register does nothing if back
                // support was disabled or no action was ever set.
                this.backAction.Register();
                HG.BB(callback);
            });
        }
        public void Dispose()
        {
            // Repeated Dispose calls return here, so this path releases the content and back
            // action at most once.
            if(this.disposed)
                return;
            this.disposed = true;
            this.RB.Dispose();
            this.backAction.Release();
            this.EK();
            this.QC.Dispose();
        }
        public void AJ()
        {
            BD.YC.IB();
        }
        public void VI(Action callback = null)
        {
            this.FK();

            // The callback is handed to a 0.1 second NJ delay after FK rather than invoked
            // directly.
            NJ.AB(0.1f).BB(callback);
        }
        public void WI(Action callback = null)
        {
            MC.EB(this.VI).GB(this.UI).GB(callback).FB(null);
        }

        protected abstract void DK(Action callback);
        protected abstract void EK();
        protected abstract void FK();

        protected void HP()
        {
            this.backAction.Unregister();
        }
        protected void IP()
        {
            this.backAction.Disable();
        }
        protected void JP(Action action)
        {
            this.backAction.Set(action);
        }
        protected void KP(Action action)
        {
            // Unregister clears the current action, which Set needs before it accepts a new one;
            // registering again then makes the swap take effect, unless support is disabled.
            this.backAction.Unregister();
            this.backAction.Set(action);
            this.backAction.Register();
        }

        private sealed class BackAction
        {
            private readonly KV backButtons;
            private Action action;
            private bool removed;
            private bool disabled;
            private bool registered;

            public BackAction()
            {
                this.backButtons = OD.DB<KV>();
            }
            public void Register()
            {
                if(this.disabled)
                    return;
                if(this.action == null)
                    return;

                this.registered = true;
                this.backButtons.DB(this.action);
            }
            public void Unregister()
            {
                if(this.removed)
                    return;
                if(this.action == null)
                    return;
                if(this.disabled)
                    return;
                // Never registered means there is nothing to remove from KV, so the action is just
                // forgotten.
                if(!this.registered)
                {
                    this.action = null;
                    this.removed = true;
                    return;
                }

                this.backButtons.CB(this.action);

                this.action = null;
                this.removed = true;
            }
            public void Disable()
            {
                if(this.action != null)
                    throw new InvalidOperationException("You can't disable back button support after registering a back action!");

                this.disabled = true;
            }
            public void Release()
            {
                if(this.disabled)
                    return;
                if(!this.registered)
                    return;

                this.backButtons.BB(this.action);
            }
            public void Set(Action value)
            {
                // The first action wins: later Set calls are ignored until Unregister clears it.
                if(this.action != null)
                    return;
                if(this.disabled)
                    return;

                this.removed = false;
                this.action = value;
            }
        }
    }
}
