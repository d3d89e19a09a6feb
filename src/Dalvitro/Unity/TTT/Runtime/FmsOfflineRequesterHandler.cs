/*
 * Runs one player over an LNE game state that it builds itself. The constructor also creates an
 * EED requester and a GCD snapshot saver over that state, a CFD state machine and an SJE bot, and
 * subscribes to DS level changes and the JC signal on the static YC. Messages given to JD go
 * straight to the state machine. Its change callback turns the two strings into a byte, raises TE
 * when that byte is 5, and raises UE every time. Each JC signal runs the requester's BB and then
 * the snapshot saver's CB.
 */
using System;

using Dalvitro.Unity.TTT.Logic;
using Dalvitro.Unity.TTT.Logic.BE;
using Dalvitro.Unity.TTT.ZC;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FmsOfflineRequesterHandler : AKE, WDD, IDisposable
    {
        private readonly LNE m_GameState;
        private readonly SJE m_Bot;
        private readonly EED m_FmsRequester;
        private readonly CFD m_StateMachine;
        private readonly TC m_DisposableContainer;
        private readonly GCD m_SnapshotSaver;
        private readonly NNE m_Player;

        private CGD m_PlayerState;

        /// <summary>
        /// Raised by VE with the state last stored by PD.
        /// </summary>
        public event Action<CGD> HD = delegate { };

        /// <summary>
        /// Both accessors are empty, so a handler added to ID is neither stored nor invoked.
        /// </summary>
        public event Action ID
        {
            add
            {
            }
            remove
            {
            }
        }

        public event Action TE = delegate { };

        public event Action<byte> UE = delegate { };

        public FmsOfflineRequesterHandler(NNE player, byte playerId, ushort sessionId)
        {
            m_Player = player;
            m_DisposableContainer = new TC();
            m_GameState = new LNE(m_DisposableContainer, playerId, sessionId);
            m_FmsRequester = new EED(m_GameState);
            m_SnapshotSaver = new GCD(m_GameState);
            ((QD) m_GameState).SM(0f);

            m_StateMachine = new CFD();
            m_StateMachine.QE += OnStateChanged;
            m_Bot = new SJE(m_DisposableContainer);
            // This subscription lives in the container and is released with it. The JC handler on
            // the next line is not, so Dispose removes it by hand.
            Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<DS>(OnLevelChanged, m_DisposableContainer);
            Dalvitro.Unity.TTT.Runtime.ZC.YC.JC += OnSignalReady;
        }

        public JHB GD
        {
            get { return m_GameState; }
        }

        public OCD FD
        {
            get { return m_Player; }
        }

        public void Dispose()
        {
            // JC is added with += rather than through the container, so it must be removed here
            // separately.
            Dalvitro.Unity.TTT.Runtime.ZC.YC.JC -= OnSignalReady;
            m_DisposableContainer.Dispose();
        }

        public void JD(XYB message)
        {
            m_StateMachine.PE(message);
        }

        /// <summary>
        /// KD and QD differ in the float passed to NJ.VB (0.5f here, 1f in QD) and in which bot
        /// member follows, CM with the game state or MK.
        /// </summary>
        public void KD()
        {
            NJ.VB((OD) m_GameState, 0.5f, true);
            m_Bot.CM(m_GameState);
        }

        /// <summary>
        /// Reads m_PlayerState, so PD must have been called first. The RFD message then goes
        /// through JD to the state machine before HD is raised.
        /// </summary>
        public void VE()
        {
            m_PlayerState.OP.JB(((OD) m_PlayerState).CM, ((OD) m_PlayerState).DM.BB);
            JD(new RFD());
            HD.Invoke(m_PlayerState);
        }

        public void WE(Vector3 position)
        {
            ((QD) m_GameState).CM = position;
        }

        public void LD()
        {
            m_StateMachine.TE();
        }

        public void MD()
        {
        }

        public void ND()
        {
        }

        public void OD()
        {
        }

        public void PD(CGD playerState)
        {
            m_PlayerState = playerState;
        }

        public void QD()
        {
            NJ.VB((OD) m_GameState, 1f, true);
            m_Bot.MK();
        }

        private void OnStateChanged(string a, string b)
        {
            // JJE.JB maps the two strings to a byte. Only 5 raises TE as well as UE.
            byte cpuState = JJE.JB(a, b);
            if (cpuState == 5)
            {
                TE.Invoke();
            }

            UE.Invoke(cpuState);
        }

        /// <summary>
        /// The level value XB is cast to int before the game state gets it.
        /// </summary>
        private void OnLevelChanged(DS e)
        {
            ((IHB) m_GameState).TS((int) e.XB);
        }

        /// <summary>
        /// Runs on the static JC signal, not on messages given to this handler.
        /// </summary>
        private void OnSignalReady()
        {
            m_FmsRequester.BB();
            m_SnapshotSaver.CB();
        }
    }
}
