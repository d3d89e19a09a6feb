/*
 * Counterpart of LJE for an XME owner. It wraps a VME entity built from the given byte and ushort,
 * updates and refreshes it on each BD.AD.JC tick, and forwards GYB commands to an FID state
 * machine with no extra handling. A CJE driver shares the subscriptions object, and OS messages
 * from BD.AD pass their XB value, cast to int, to the entity's RS. Transitions are mapped to a
 * byte by TIE.JB and sent to UE listeners, with state 5 also raising TE. KD and QD each call ZJ.VB
 * on the entity and then driver.FL or driver.RJ.
 */
namespace A {
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class MJE : KJE, XGD, IDisposable {
        private readonly VME entity;
        private readonly CJE driver;
        private readonly HHD entityUpdater;
        private readonly FID stateMachine;
        private readonly VC subscriptions;
        private readonly HFD entityRefresher;
        private readonly XME owner;
        private FJD character;
        private Action<FJD> characterListeners;
        private Action specialStateListeners;
        private Action<byte> stateListeners;
        private static Action<FJD> emptyCharacterListener;
        private static Action emptyListener;
        private static Action<byte> emptyStateListener;

        public MJE(XME a, byte b, ushort c) {
            // As in LJE, shared no-op delegates keep the three backing fields non-null so the
            // events can be raised directly.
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
            entity = new VME(subscriptions, b, c);
            entityUpdater = new HHD(entity);
            entityRefresher = new HFD(entity);
            entity.LM(0f);
            stateMachine = new FID();
            stateMachine.QE += OnStateTransition;
            driver = new CJE(subscriptions);
            // Registered with subscriptions, unlike the tick handler, which Dispose removes
            // separately.
            BD.AD.WC<OS>(OnValueMessage, subscriptions);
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
            // The tick handler is detached before subscriptions are disposed.
            BD.AD.JC -= OnTick;
            subscriptions.Dispose();
        }

        public void JD(GYB a) {
            stateMachine.PE(a);
        }

        public void KD() {
            // KD passes 0.5f and true to ZJ.VB, and QD passes 1f and true. KD then hands the
            // entity to the driver, while QD calls RJ without it.
            ZJ.VB(entity, 0.5f, true);
            driver.FL(entity);
        }

        public void VE() {
            // Requires PD to have set character; otherwise this throws NullReferenceException.
            character.JP.JB(((QD) character).VL, ((QD) character).WL.BB);
            JD(new UID());
            characterListeners(character);
        }

        public void WE(Vector3 a) {
            entity.VL = a;
        }

        public void LD() {
            stateMachine.TE();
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
            ZJ.VB(entity, 1f, true);
            driver.RJ();
        }

        private void OnStateTransition(string from, string to) {
            byte state = TIE.JB(from, to);
            // Unlike LJE, state 5 triggers TE here, and no follow-up command is scheduled.
            if (state == 5) {
                specialStateListeners();
            }
            stateListeners(state);
        }

        private void OnValueMessage(OS message) {
            entity.RS((int) message.XB);
        }

        private void OnTick() {
            entityUpdater.BB();
            entityRefresher.CB();
        }

        private static void IgnoreCharacter(FJD value) {
        }

        private static void Ignore() {
        }

        private static void IgnoreState(byte value) {
        }
    }
}
