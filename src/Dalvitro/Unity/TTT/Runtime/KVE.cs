/*
 * Base for a component that owns a disposable resource of type A, a TC and a back-button handler,
 * and offers two sequences. RO runs the subclass's MS and, when MS invokes its callback, registers
 * the back action and passes the caller's action to ZF.BB. SO runs NS and then passes its action
 * to BJ.AB(0.1f).BB. TO passes SO, RO and the caller's action through a KC chain. Subclasses set
 * the back action through NDB or ODB, or turn back support off with MDB before any action is
 * stored.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class KVE<A> : QCB, IDisposable where A : IDisposable
    {
        /// <summary>
        /// Both static fields are read from CFF.DB once, in the static constructor, and shared by
        /// every instance of the same closed KVE&lt;A&gt; type.
        /// </summary>
        protected static readonly TVF VE;
        protected static readonly BWF WE;

        private readonly BackButtonHandler backButtonHandler;

        protected readonly TC XE;
        protected readonly A YE;

        /// <summary>
        /// Set on the first Dispose call, so later calls return at once.
        /// </summary>
        private bool disposed;
        protected bool ZE;
        private float storedValue;

        static KVE()
        {
            CFF source = CFF.DB;
            VE = source.EB;
            WE = source.FB;
        }

        protected KVE(A i) : base()
        {
            XE = new TC();
            YE = i;
            backButtonHandler = new BackButtonHandler();
            this.QO = 0f;
        }

        /// <summary>
        /// Anyone can write this value, but only subclasses can read it. The constructor starts it
        /// at 0.
        /// </summary>
        public float QO
        {
            protected get
            {
                return storedValue;
            }
            set
            {
                storedValue = value;
            }
        }

        public void FQ()
        {
            ZC.WC.HB();
        }

        public void RO(Action i)
        {
            // ZE is set before MS runs, so it is already true while the subclass does its work.
            ZE = true;
            MS(() =>
            {
                // Registration waits until MS invokes this callback. If MS never calls it, no back
                // action is registered.
                backButtonHandler.Register();
                ZF.BB(i);
            });
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            // Teardown order: XE first, then the back action is released, then FR runs, and YE is
            // disposed last.
            disposed = true;
            XE.Dispose();
            backButtonHandler.Release();
            FR();
            A i = YE;
            i.Dispose();
        }

        public void GQ()
        {
            ZC.WC.IB();
        }

        public void SO(Action i = default(Action))
        {
            NS();
            BJ.AB(0.1f).BB(i);
        }

        public void TO(Action i = default(Action))
        {
            KC.EB(new Action<Action>(SO)).GB(new Action<Action>(RO)).GB(i).FB((Action)null);
        }

        protected abstract void MS(Action i);

        protected abstract void FR();

        protected abstract void NS();

        protected void LDB()
        {
            backButtonHandler.Unregister();
        }

        protected void MDB()
        {
            backButtonHandler.Disable();
        }

        protected void NDB(Action i)
        {
            backButtonHandler.SetAction(i);
        }

        protected void ODB(Action i)
        {
            // Unregister comes first because SetAction ignores a new action while one is stored.
            // For example, with X registered, ODB(Y) passes X to CB and clears it, stores Y, then
            // passes Y to DB. Without the first step, Y would be dropped and X would stay
            // registered.
            backButtonHandler.Unregister();
            backButtonHandler.SetAction(i);
            backButtonHandler.Register();
        }

        /// <summary>
        /// Holds at most one back action and passes it to the UBB service taken from MD.DB.
        /// </summary>
        private sealed class BackButtonHandler
        {
            private readonly UBB backButtonService;
            private Action backAction;
            private bool isUnregistered;
            private bool isDisabled;
            private bool isRegistered;

            public BackButtonHandler() : base()
            {
                backButtonService = MD.DB<UBB>();
            }

            public void Register()
            {
                if (isDisabled)
                {
                    return;
                }
                // With no action stored, Register does nothing and leaves isRegistered false.
                if (backAction == null)
                {
                    return;
                }
                isRegistered = true;
                backButtonService.DB(backAction);
            }

            public void Unregister()
            {
                if (isUnregistered)
                {
                    return;
                }
                if (backAction == null)
                {
                    return;
                }
                if (isDisabled)
                {
                    return;
                }
                // An action that was stored but never registered is simply dropped. Only a
                // registered action is passed to CB.
                if (!isRegistered)
                {
                    backAction = null;
                    isUnregistered = true;
                }
                else
                {
                    backButtonService.CB(backAction);
                    backAction = null;
                    isUnregistered = true;
                }
            }

            public void Disable()
            {
                // Disabling is allowed only while no action is stored. After that, Register,
                // Unregister, Release and SetAction all return early.
                if (backAction != null)
                {
                    throw new InvalidOperationException("You can't disable back button support after registering a back action!");
                }
                isDisabled = true;
            }

            public void Release()
            {
                if (isDisabled)
                {
                    return;
                }
                if (!isRegistered)
                {
                    return;
                }
                // Hands the stored action to BB without clearing it or any flag.
                backButtonService.BB(backAction);
            }

            public void SetAction(Action i)
            {
                // The first stored action wins. Later calls are ignored until Unregister clears
                // it.
                if (backAction != null)
                {
                    return;
                }
                if (isDisabled)
                {
                    return;
                }
                // Clearing isUnregistered lets a later Unregister act on this new action.
                isUnregistered = false;
                backAction = i;
            }
        }
    }
}
