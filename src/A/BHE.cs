/*
 * Holds the current WGE state object and forwards each outside event to it: process resume and
 * suspend from BD.AD, resumed, paused and failed events from the JBB mediator, and every tick.
 * States replace themselves through MB, which runs the old state's exit hook before the new
 * state's enter hook. States read three shared values: the IB block flag, the KB timeout and the
 * JB timer reading. Dispose exits the current state, releases every subscription and unhooks the
 * tick handler.
 */
using System;

using SystemDebug = System.Diagnostics.Debug;

using UnityCore = UnityEngine;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class BHE : AHE, IDisposable {

        // Fields (Private)

        readonly RME connectionTimer;
        /// <summary>
        /// Collects every event registration made in the constructor so that Dispose can release
        /// them together.
        /// </summary>
        readonly VC subscriptions;

        WGE state;
        JBB mediator;
        Boolean blowUpBlocked;
        /// <summary>
        /// Holds the value given to set_NB minus 1000.
        /// </summary>
        UInt32 timeout;

        readonly Action blowUpAction;

        // Constructors

        public BHE (JBB targetHitMediator, Action blowUpAction) {
            this.blowUpAction = blowUpAction;

            HB = targetHitMediator;
            subscriptions = new VC ();
            connectionTimer = new RME ();
            // Goes through the setter, so the stored KB is JJF.EB(5000, 1000) minus 1000.
            set_NB (5000);

            // Enters XGE as the first state. The state field is still null here, so MB skips the
            // exit hook.
            MB (new XGE (this));

            BD.AD.WC<RS> (OnProcessResumed, subscriptions);
            BD.AD.WC<SS> (OnProcessSuspending, subscriptions);

            BD.AD.KC += OnTick;

            targetHitMediator.QC<VJE> (OnMediatorResumed, subscriptions);
            targetHitMediator.QC<WJE> (OnMediatorPaused, subscriptions);
            targetHitMediator.QC<XJE> (OnMediatorFailed, subscriptions);
        }

        // Properties (Public)

        public JBB HB {
            get {
                return mediator;
            }
            private set {
                mediator = value;
            }
        }

        /// <summary>
        /// Adds back the 1000 that set_NB subtracted, so a value that was set reads back unchanged.
        /// </summary>
        public UInt32 get_NB () {
            return KB + 1000;
        }

        public void set_NB (UInt32 value) {
            // KB is unsigned, so subtracting 1000 from a JJF.EB result below 1000 would wrap
            // around.
            KB = JJF.EB (value, 1000u) - 1000;
        }

        public Boolean IB {
            get {
                return blowUpBlocked;
            }
            private set {
                blowUpBlocked = value;
            }
        }

        public Int32 JB {
            get {
                return connectionTimer.get_CB ();
            }
        }

        public uint KB {
            get {
                return timeout;
            }
            private set {
                timeout = value;
            }
        }
        // Methods (Public)

        public void OB () {
            state.DB ();
        }

        public void LB () {
            // Runs the callback passed to the constructor. CHE calls this when it is entered.
            blowUpAction ();
        }

        public void PB () {
            state.CB ();
        }

        public void QB () {
            IB = true;
        }

        public void Dispose () {
            // Exits the current state first, while its subscriptions and the tick hook are still
            // attached.
            state.NB ();
            subscriptions.Dispose ();

            BD.AD.KC -= OnTick;
        }

        public void RB () {
            IB = false;
        }

        public void MB (WGE newState) {
            // Null only on the first call from the constructor.
            if (state != null) {
                state.NB ();
            }

            state = newState;
            // Enter runs after the field is assigned, so a state that switches state on entry
            // replaces itself cleanly.
            state.MB ();
        }

        // Processing Privates

        void OnProcessResumed (RS RE) {
            TL.IB ("** Process Resumed", new object [0]);
            state.FB ();
        }

        void OnProcessSuspending (SS RE) {
            TL.IB ("** Process Suspending", new object [0]);
            state.GB ();
        }

        void OnMediatorResumed (VJE RE) {
            state.HB ();
        }

        void OnMediatorPaused (WJE RE) {
            state.IB ();
        }

        void OnMediatorFailed (XJE sE) {
            state.JB ();
        }

        /// <summary>
        /// The timer call comes before the state's EB, so the state sees this tick's timer value.
        /// </summary>
        void OnTick () {
            if (HB.DC > 0.0f) {
                connectionTimer.BB ();
            }

            state.EB ();
        }
    }
}
