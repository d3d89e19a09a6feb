/*
 * Game-screen states for an owner ZSE. WOE supplies no-op hooks, forwards MB and NB data to the
 * owner, and swaps the owner's active state through TB. XOE is a state that, on OB, starts a
 * request for its target together with a 2.5 second timer. Success hands the resolved result to
 * onResolved. Failure or timeout shows an error through the owner with Abort as the follow-up, and
 * Abort moves the owner to XRE.
 */
using System;

namespace A
{
    public abstract class WOE
    {
        protected readonly ZSE AB;

        protected WOE(ZSE owner)
        {
            this.AB = owner;
        }

        public virtual void JB() { }
        public virtual void KB() { }
        public virtual void LB(string text) { }
        public virtual void MB(Dalvitro.Unity.TTT.Runtime.UJF data)
        {
            this.AB.UB(data);
        }
        public virtual void NB(JHE[] items)
        {
            this.AB.ZB(items);
        }
        public virtual void OB() { }
        public virtual void PB(string text) { }
        public virtual void QB() { }
        public virtual void RB(Lanrimex.Core.Networking.ConnectionMessage data) { }
        public virtual void SB() { }

        protected void TB(WOE next)
        {
            this.AB.BC(next);
        }
    }

    public sealed class XOE : WOE
    {
        private readonly QME request;
        private readonly Dalvitro.Unity.TTT.Runtime.JBB target;
        private readonly Action<Dalvitro.Unity.TTT.Runtime.JBB, FHE, Version> onResolved;
        private readonly string message;
        private Dalvitro.Unity.TTT.Runtime.AH timer;

        public XOE(ZSE owner, Dalvitro.Unity.TTT.Runtime.JBB target, string message, Action<Dalvitro.Unity.TTT.Runtime.JBB, FHE, Version> onResolved) : base(owner)
        {
            this.target = target;
            this.message = message;
            this.onResolved = onResolved;

            WLE source = QHE.AB(owner.PB);
            this.request = new QME(source, this.OnLoaded, this.OnTimedOut, this.OnFailed);
        }

        /// <summary>
        /// Empty overrides stop MB and NB data from reaching the owner while this state is active.
        /// </summary>
        public override void MB(Dalvitro.Unity.TTT.Runtime.UJF data) { }
        public override void NB(JHE[] items) { }
        public override void OB()
        {
            this.request.LB(this.target, 2);
            // If no answer arrives within 2.5 seconds, OnTimedOut runs.
            this.timer = new Dalvitro.Unity.TTT.Runtime.AH(2.5F, this.OnTimedOut);
            this.timer.MB();
        }
        public override void QB()
        {
            this.request.Dispose();
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.timer);
        }

        private void OnLoaded(WLE source, Version version)
        {
            // Every outcome handler passes the timer to UJ.AB before reporting its result.
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.timer);
            var resolved = QHE.BB(source);
            this.onResolved(this.target, resolved, version);
        }
        private void OnFailed(string error, Version version)
        {
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.timer);
            this.AB.WB(error, version, this.Abort);
        }
        private void OnTimedOut()
        {
            Dalvitro.Unity.TTT.Runtime.UJ.AB(this.timer);
            // Only the timeout path disposes the request here; QB disposes it again when the state
            // is left.
            this.request.Dispose();
            this.AB.RB.YJ(this.message, this.Abort);
        }
        private void Abort()
        {
            // Abort runs GC on the target before switching the owner to a fresh XRE state.
            this.target.GC();
            this.TB(new XRE(this.AB));
        }
    }
}
