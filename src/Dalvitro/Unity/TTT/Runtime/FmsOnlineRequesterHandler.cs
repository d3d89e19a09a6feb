/*
 * Plays the same role as FmsOfflineRequesterHandler, but with an HFD state machine, no bot and no
 * level subscription. It also passes an int player id and session 0 to LNE. JD gives each message
 * to the state machine and then acts on two types itself: for YFD it calls the player's TB.VB, and
 * for XFD it calls TB.RB.CC. On a state change that maps to 2, it hands BJ.AB(1f).BB a callback
 * that sends GFD through JD, and it raises TE. UE is raised on every change. KD, MD, ND, OD and QD
 * do nothing.
 */
using System;

using Dalvitro.Unity.TTT.Logic;
using Dalvitro.Unity.TTT.Logic.BE;
using Dalvitro.Unity.TTT.ZC;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// オンライン通信でのハンドラです。
    /// </summary>
    public sealed class FmsOnlineRequesterHandler : AKE, WDD, IDisposable
    {
        private readonly LNE m_GameState;
        private readonly EED m_FmsRequester;
        private readonly HFD m_StateMachine;
        private readonly TC m_DisposableContainer;
        private readonly GCD m_SnapshotSaver;
        private readonly PCD m_Player;

        private CGD m_PlayerState;

        /// <summary>
        /// Raised by VE with the state last stored by PD.
        /// </summary>
        public event Action<CGD> HD = delegate { };

        /// <summary>
        /// Both accessors are empty, so handlers added to ID are never kept or called.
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

        public FmsOnlineRequesterHandler(PCD player, int playerId)
        {
            m_Player = player;
            m_DisposableContainer = new TC();
            // Unlike the offline handler, which takes a byte player id and a session id, this one
            // passes an int id and always session 0.
            m_GameState = new LNE(m_DisposableContainer, playerId, 0);
            m_FmsRequester = new EED(m_GameState);
            m_SnapshotSaver = new GCD(m_GameState);
            ((QD) m_GameState).SM(0f);

            m_StateMachine = new HFD();
            m_StateMachine.DC += OnStateChanged;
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
            // The container is disposed first, and only then is JC, which is not held in it,
            // removed by hand.
            m_DisposableContainer.Dispose();
            Dalvitro.Unity.TTT.Runtime.ZC.YC.JC -= OnSignalReady;
        }

        /// <summary>
        /// The state machine sees every message before the type checks. A YFD returns early, so it
        /// is never also tested as XFD.
        /// </summary>
        public void JD(XYB message)
        {
            m_StateMachine.PC(message);
            if (message is YFD)
            {
                OnPointMessage();
                return;
            }

            if (message is XFD)
            {
                OnRallyMessage();
            }
        }

        public void KD()
        {
        }

        public void VE()
        {
            m_PlayerState.OP.JB(((OD) m_PlayerState).CM, ((OD) m_PlayerState).DM.BB);
            // Goes back through JD, so RFD passes through the state machine and the YFD/XFD checks
            // like any other message.
            JD(new RFD());
            HD.Invoke(m_PlayerState);
        }

        public void WE(Vector3 position)
        {
            ((QD) m_GameState).CM = position;
        }

        public void LD()
        {
            m_StateMachine.UC();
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
        }

        private void OnStateChanged(string a, string b)
        {
            // Uses RIE.OB and the value 2, where the offline handler uses JJE.JB and 5.
            byte cpuState = RIE.OB(a, b);
            if (cpuState == 2)
            {
                // When BJ invokes the lambda, GFD enters JD like any other message, passing the
                // state machine and the type checks.
                BJ.AB(1f).BB(() => JD(new GFD()));
                TE.Invoke();
            }

            UE.Invoke(cpuState);
        }

        private void OnRallyMessage()
        {
            m_Player.TB.RB.CC();
        }

        private void OnPointMessage()
        {
            m_Player.TB.VB();
        }

        /// <summary>
        /// Runs on the static JC signal: the requester's BB first, then the snapshot saver's CB.
        /// </summary>
        private void OnSignalReady()
        {
            m_FmsRequester.BB();
            m_SnapshotSaver.CB();
        }
    }
}
