/*
 * Drives a character through four LIE states, all built around one shared KIE and a reference back
 * to this controller, and reports or applies QLE snapshots of that character. Only currentState
 * receives traffic: QLE messages from the bus go to its EB and plain bus events go to its LB,
 * while CC calls its FB and DC and HC call its GB. SwitchState calls IB on the outgoing state
 * before HB on the incoming one. The explicit IJE members build and post a snapshot of the
 * character (MB), send commands to it, and switch states. They also write a received snapshot
 * back, either directly (SB) or extrapolated by elapsed time under gravity (RB).
 */
namespace A {
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class JJE : IJE, IDisposable
    {
        private readonly FJD character;
        private readonly VC subscriptions;
        private readonly LIE primaryState;
        private readonly LIE secondaryState;
        private readonly SBB timeSync;
        private readonly LIE tertiaryState;
        private readonly JBB bus;
        private readonly LIE defaultState;
        private Action bcListeners;
        private LIE currentState;
        private static Action emptyListener;

        public JJE(JBB a, FJD b, SBB c)
        {
            // Caches one shared no-op delegate so bcListeners starts non-null; IJE.LB invokes it
            // without a null check.
            if ((object) emptyListener == null)
            {
                emptyListener = Ignore;
            }
            this.bcListeners = emptyListener;
            this.bus = a;
            this.character = b;
            this.timeSync = c;
            this.subscriptions = new VC();
            KIE shared = new KIE();
            this.primaryState = new MIE(this, shared);
            this.secondaryState = new NIE(this, shared);
            this.tertiaryState = new OIE(this, shared);
            this.defaultState = new PIE(this, shared);
            this.currentState = this.defaultState;
            // The default state's HB runs before the bus subscriptions are made, so it precedes
            // any delivered message.
            this.currentState.HB();
            a.RC(OnBusEvent, this.subscriptions);
            a.QC<QLE>(OnMessage, this.subscriptions);
        }


        public event Action BC {
            add
            {
                this.bcListeners += value;
            }
            remove
            {
                this.bcListeners -= value;
            }
        }

        public void CC()
        {
            this.currentState.FB();
        }

        public void Dispose()
        {
            this.subscriptions.Dispose();
        }

        public void DC()
        {
            this.currentState.GB();
        }

        public void EC()
        {
            this.SwitchState(this.defaultState);
        }

        public void FC()
        {
            this.SwitchState(this.tertiaryState);
        }

        public void GC()
        {
            this.SwitchState(this.secondaryState);
        }

        public void HC()
        {
            this.currentState.GB();
        }

        private void OnMessage(QLE message)
        {
            this.currentState.EB(message);
        }

        private void OnBusEvent(JBB source)
        {
            this.currentState.LB();
        }

        private void SwitchState(LIE next)
        {
            this.currentState.IB();
            this.currentState = next;
            this.currentState.HB();
        }

        void IJE.LB()
        {
            // Runs every BC subscriber along with the initial no-op.
            this.bcListeners();
        }

        void IJE.MB(ushort a)
        {
            DateTime timestamp = CMF.AB;
            bool firstFlag = this.character.OL;
            bool secondFlag = this.character.WL.DB;
            Vector3 position = this.character.VL;
            Vector3 velocity = this.character.WL.BB;
            QLE message;
            Vector3? storedTarget = this.character.NP;
            // An unset target or direction falls back to zero, and an unset offset falls back to
            // (0, 0, 1.5).
            Vector3 target = storedTarget.HasValue ? storedTarget.GetValueOrDefault() : Vector3.zero;
            Vector3? storedOffset = this.character.MP;
            Vector3 offset = storedOffset.HasValue ? storedOffset.GetValueOrDefault() : new Vector3(0f, 0f, 1.5f);
            ushort sequence = a;
            Vector3 messageTarget = target;
            Vector3 messageOffset = offset;
            float firstValue = this.character.CP;
            float secondValue = this.character.QP;
            Vector3? storedDirection = this.character.GP;
            message = new QLE(timestamp, firstFlag, secondFlag, position, velocity, sequence, messageTarget, messageOffset, firstValue, secondValue, storedDirection.HasValue ? storedDirection.GetValueOrDefault() : Vector3.zero);
            this.bus.OC(message);
        }

        void IJE.NB(QLE a)
        {
            this.character.IQ(new UXB(1, a.KG));
        }

        void IJE.OB(QLE a)
        {
            this.character.IQ(new FGE(a.KG, 1, false));
        }

        void IJE.PB()
        {
            this.SwitchState(this.primaryState);
        }

        void IJE.QB()
        {
            this.SwitchState(this.defaultState);
        }

        void IJE.RB(QLE a)
        {
            float gravity = Physics.gravity.y;
            Vector3 startPosition = a.AF.CB();
            Vector3 startVelocity = a.CF.CB(); 
            DateTime sentAt = this.timeSync.DB(a.JG);
            DateTime now = CMF.AB; 
            // Elapsed time in seconds; a sentAt later than now makes it negative.
            float elapsed = (float) (now - sentAt).TotalMilliseconds / 1000f;
            // Only y changes under gravity, and position y advances by that updated velocity. With
            // gravity -9.81, a start velocity y of 2 and 0.5 s elapsed, velocity y becomes -2.905
            // and y moves by -1.4525, while x and z move by their start velocity times 0.5.
            Vector3 velocity = new Vector3(startVelocity.x, startVelocity.y + gravity * elapsed, startVelocity.z);
            Vector3 position = new Vector3(startPosition.x + startVelocity.x * elapsed, startPosition.y + velocity.y * elapsed, startPosition.z + startVelocity.z * elapsed);
            Apply(position, velocity, a);
        }

        void IJE.SB(QLE a)
        {
            Apply(a.AF.CB(), a.CF.CB(), a);
        }

        private void Apply(Vector3 position, Vector3 velocity, QLE message)
        {
            this.character.OL = message.CG;
            this.character.VL = position;
            // WL.CB is forced to false on every applied snapshot, and the LP value is cleared at
            // the end.
            this.character.WL.CB = false;
            this.character.WL.DB = message.DG;
            this.character.WL.BB = velocity;
            this.character.GP = message.GG.CB();
            this.character.NP = message.IG.CB();
            this.character.MP = message.HG.CB();
            this.character.GQ(message.EG);
            (this.character as IJD).LP = default(Vector3?);
        }

        private static void Ignore()
        {
        }
    }
}
