/*
 * Controls one player's CGD game state through four BJE objects that share one AJE context:
 * default, freezed, data-freezed and disappear. The disappear object is current from construction
 * on. Public calls, listener notifications and received GME states go to the current object. Each
 * object is given this controller and can call its explicit YJE members. Those members switch the
 * current object, send the local state as a GME, or apply a received GME. A received GME is
 * applied either with the position and velocity as sent, or with values extrapolated from its send
 * time under gravity.
 */
using System;

using Dalvitro.Unity.TTT.Logic;
using Dalvitro.Unity.TTT.ZC;
using Dalvitro.Unity.TTT.Contents;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// ローカルプレイヤーの挙動を操作するクラスです。
    /// </summary>
    public sealed class PlayerController : YJE, IDisposable
    {
        private readonly CGD m_GameState;
        private readonly TC m_DisposableContainer;
        private readonly BJE m_DefaultState;
        private readonly BJE m_FreezedState;
        private readonly ADB m_Timing;
        private readonly BJE m_DataFreezedState;
        private readonly OCB m_EventErrorListener;
        private readonly BJE m_DisappearState;
        /// <summary>
        /// Starts as an empty delegate, so YJE.LB can invoke it with no subscribers.
        /// </summary>
        private System.Action m_OnPlayerStateChangedHandler = delegate { };

        private BJE m_State;

        /// <summary>
        /// Handlers go into the private delegate, which only YJE.LB invokes.
        /// </summary>
        public event System.Action BC
        {
            add
            {
                m_OnPlayerStateChangedHandler += value;
            }
            remove
            {
                m_OnPlayerStateChangedHandler -= value;
            }
        }

        public PlayerController(
            OCB listener,
            CGD gameState,
            ADB timing)
        {
            m_EventErrorListener = listener;
            m_GameState = gameState;
            m_Timing = timing;
            m_DisposableContainer = new TC();
            AJE stateContext = new AJE();
            m_DefaultState = new CJE(this, stateContext);
            m_FreezedState = new DJE(this, stateContext);
            m_DataFreezedState = new EJE(this, stateContext);
            m_DisappearState = new FJE(this, stateContext);
            // The first object gets HB directly, because ChangeState would first call IB on a
            // previous object and there is none.
            m_State = m_DisappearState;
            m_State.HB();
            listener.RC(OnListenerNotified, m_DisposableContainer);
            listener.QC<GME>(OnStateReceived, m_DisposableContainer);
        }

        public void CC()
        {
            m_State.FB();
        }

        public void Dispose()
        {
            m_DisposableContainer.Dispose();
        }

        /// <summary>
        /// DC and HC both forward to GB on the current object.
        /// </summary>
        public void DC()
        {
            m_State.GB();
        }

        public void EC()
        {
            ChangeState(m_DisappearState);
        }

        public void FC()
        {
            ChangeState(m_DataFreezedState);
        }

        public void GC()
        {
            ChangeState(m_FreezedState);
        }

        public void HC()
        {
            m_State.GB();
        }

        private void OnStateReceived(GME state)
        {
            m_State.EB(state);
        }

        private void OnListenerNotified(OCB listener)
        {
            m_State.LB();
        }

        /// <summary>
        /// IB runs on the old object while it is still current, and only then does the new one
        /// become current and get HB.
        /// </summary>
        private void ChangeState(BJE state)
        {
            m_State.IB();
            m_State = state;
            m_State.HB();
        }

        void YJE.LB()
        {
            m_OnPlayerStateChangedHandler.Invoke();
        }

        /// <summary>
        /// Builds the outgoing GME from the game state and the time in MZF.AB. A missing left stick
        /// or animation direction becomes zero, and a missing right stick becomes (0, 0, 1.5).
        /// </summary>
        void YJE.MB(ushort syncId)
        {
            DateTime dateTime = MZF.AB;
            bool isInvincible = ((OD) m_GameState).WL;
            bool isMoved = ((OD) m_GameState).DM.DB;
            Vector3 positionOncePerFrame = ((OD) m_GameState).CM;
            Vector3 velocity = ((OD) m_GameState).DM.BB;
            Vector3 leftStick = m_GameState.TP ?? Vector3.zero;
            Vector3 rightStick = m_GameState.SP ?? new Vector3 (0f, 0f, 1.5f);
            float speed = m_GameState.HP;
            float delta = m_GameState.VP;
            Vector3 animeDir = m_GameState.LP ?? Vector3.zero;
            GME stateSend = new GME(dateTime, isInvincible, isMoved, positionOncePerFrame, velocity, syncId, leftStick, rightStick, speed, delta, animeDir);

            m_EventErrorListener.OC<GME>(stateSend);
        }

        void YJE.NB(GME state)
        {
            // When UJ.OB is true for KG with 0f and 5, nothing is queued; otherwise an LYB made
            // from 1 and KG goes to NQ.
            if (UJ.OB(state.KG, 0f, 5))
            {
                return;
            }

            m_GameState.NQ((JYB)new LYB(1, state.KG));
        }

        void YJE.OB(GME state)
        {
            m_GameState.NQ((JYB)new VGE(state.KG, 1, false));
        }

        void YJE.PB()
        {
            ChangeState(m_DefaultState);
        }

        void YJE.QB()
        {
            ChangeState(m_DisappearState);
        }

        /// <summary>
        /// Extrapolates the received state, where SB below applies the sent position and velocity
        /// unchanged.
        /// </summary>
        void YJE.RB(GME state)
        {
            Vector3 velocity, position;
            Extrapolate(state, out velocity, out position);
            SetState(position, velocity, state);
        }

        void YJE.SB(GME state)
        {
            SetState(PAG.CB(state.AF), PAG.CB(state.CF), state);
        }

        /// <summary>
        /// Example with gravity -9.81, sent y position 2, sent y velocity 3 and 0.5 s elapsed:
        /// velocity y is 3 - 4.905 = -1.905 and position y is 2 + 1.5 - 1.22625 = 2.27375.
        /// </summary>
        private void Extrapolate(GME state, out Vector3 velocity, out Vector3 position)
        {
            float gravity = Physics.gravity.y;
            Vector3 sentPosition = PAG.CB(state.AF);
            Vector3 sentVelocity = PAG.CB(state.CF);
            // JG is turned into a DateTime through m_Timing.DB, then compared with MZF.AB.
            DateTime sentTime = m_Timing.DB(state.JG);
            DateTime now = MZF.AB;
            // Milliseconds are divided by 1000f, so elapsed is in seconds. A send time after now
            // gives a negative value.
            float elapsed = (float)(now - sentTime).TotalMilliseconds / 1000f;
            velocity = new Vector3(sentVelocity.x, sentVelocity.y + gravity * elapsed, sentVelocity.z);
            // X and Z use the sent velocity, and Y falls under gravity from the sent velocity.
            position = new Vector3(
                sentPosition.x + sentVelocity.x * elapsed,
                sentPosition.y + sentVelocity.y * elapsed + 0.5f * gravity * elapsed * elapsed,
                sentPosition.z + sentVelocity.z * elapsed);
        }

        /// <summary>
        /// Copies the received flags and the stick and animation vectors into the game state, with
        /// the position and velocity given by the caller. It also sets DM.CB to false and clears
        /// RP.
        /// </summary>
        private void SetState(Vector3 position, Vector3 velocity, GME state)
        {
            ((OD) m_GameState).WL = state.CG;
            ((OD) m_GameState).CM = position;
            ((OD) m_GameState).DM.CB = false;
            ((OD) m_GameState).DM.DB = state.DG;
            ((OD) m_GameState).DM.BB = velocity;
            m_GameState.LP = PAG.CB(state.GG);
            m_GameState.TP = PAG.CB(state.IG);
            m_GameState.SP = PAG.CB(state.HG);
            // EG is cast to a nullable float for LQ.
            m_GameState.LQ((float?) state.EG);
            ((FGD) m_GameState).RP = null;
        }
    }
}
