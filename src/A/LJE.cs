/*
 * Wraps a VME entity, created with the given int and a zero, for a QFD owner. On each BD.AD.JC
 * tick it runs an HHD update followed by an HFD refresh. GYB commands go to a KID state machine,
 * and BJD and AJD commands also call into the owner. Every state-machine transition is turned into
 * a byte by BIE.OB and passed to UE listeners; state 2 also raises TE and registers a follow-up
 * JID command. Three events are backed by static no-op delegates so they can be invoked without
 * null checks, while ID accepts handlers but never stores them.
 */
namespace A {
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class LJE : KJE, XGD, IDisposable {
        private readonly VME entity;
        private readonly HHD entityUpdater;
        private readonly KID stateMachine;
        private readonly VC subscriptions;
        private readonly HFD entityRefresher;
        private readonly QFD owner;
        private FJD character;
        private Action<FJD> characterListeners;
        private Action specialStateListeners;
        private Action<byte> stateListeners;
        private static Action<FJD> emptyCharacterListener;
        private static Action emptyListener;
        private static Action<byte> emptyStateListener;

        public LJE(QFD a, int b) {
            if ((object) emptyCharacterListener == null) {
                emptyCharacterListener = IgnoreCharacter;
            }
            characterListeners = emptyCharacterListener;
            if ((object) emptyListener == null) {
                emptyListener = Ignore;
            }
            specialStateListeners = emptyListener;
            if ((object) emptyStateListener == null) {
                emptyStateListener = IgnoreState;
            }
            stateListeners = emptyStateListener;
            owner = a;
            subscriptions = new VC();
            entity = new VME(subscriptions, b, 0);
            entityUpdater = new HHD(entity);
            entityRefresher = new HFD(entity);
            entity.LM(0f);
            stateMachine = new KID();
            stateMachine.DC += OnStateTransition;
            // Dispose removes this handler again.
            BD.AD.JC += OnTick;
        }


        public event Action<FJD> HD {
            add {
                characterListeners += value;
            }
            remove {
                characterListeners -= value;
            }
        }

        public event Action ID {
            add {
            }
            remove {
            }
        }

        public event Action TE {
            add {
                specialStateListeners += value;
            }
            remove {
                specialStateListeners -= value;
            }
        }

        public event Action<byte> UE {
            add {
                stateListeners += value;
            }
            remove {
                stateListeners -= value;
            }
        }

        public NFB GD {
            get {
                return entity;
            }
        }

        public PFD FD {
            get {
                return owner;
            }
        }

        public void Dispose() {
            subscriptions.Dispose();
            BD.AD.JC -= OnTick;
        }

        public void JD(GYB a) {
            // The state machine sees every command first; a BJD returns before the AJD check.
            stateMachine.PC(a);
            if (a is BJD) {
                HandleFirstCommand();
                return;
            }
            if (a is AJD) {
                HandleSecondCommand();
            }
        }

        public void KD() {
        }

        public void VE() {
            // character is null until PD has been called, so VE requires PD first. It then sends a
            // UID command and passes the character to HD listeners.
            character.JP.JB(((QD) character).VL, ((QD) character).WL.BB);
            JD(new UID());
            characterListeners(character);
        }

        public void WE(Vector3 a) {
            entity.VL = a;
        }

        public void LD() {
            stateMachine.UC();
        }

        public void MD() {
        }

        public void ND() {
        }

        public void OD() {
        }

        public void PD(FJD a) {
            character = a;
        }

        public void QD() {
        }

        private void OnStateTransition(string from, string to) {
            byte state = BIE.OB(from, to);
            if (state == 2) {
                // SendFollowUp is passed to NJ.AB(1f).BB, and it feeds a JID back into JD, which
                // reaches the state machine again.
                NJ.AB(1f).BB(SendFollowUp);
                specialStateListeners();
            }
            // UE listeners get every transition, including state 2.
            stateListeners(state);
        }

        private void HandleSecondCommand() {
            owner.VB.RB.CC();
        }

        private void HandleFirstCommand() {
            owner.VB.VB();
        }

        private void OnTick() {
            // The update runs before the refresh on each tick.
            entityUpdater.BB();
            entityRefresher.CB();
        }

        private static void IgnoreCharacter(FJD value) {
        }

        private static void Ignore() {
        }

        private static void IgnoreState(byte value) {
        }

        private void SendFollowUp() {
            JD(new JID());
        }
    }
}
