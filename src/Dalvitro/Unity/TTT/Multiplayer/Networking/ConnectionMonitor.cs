/*
 * Tracks the health of a network connection with one ConnectionMonitorState active at a time,
 * starting in Connected. It forwards local process suspend and resume events, the peer's resumed,
 * suspended and terminated commands, adapter and critical-command failures, and every cross-scene
 * update to whichever state is current. Each state is built with this object as its context, which
 * exposes the network, the timeout settings, the time since a good connection, TransitionTo, and
 * ConnectionFailed to reach the owner. Dispose leaves the current state and drops every
 * subscription.
 */
using System;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
    public class ConnectionMonitor : IConnectionMonitorContext
    {
        private readonly Action onConnectionFailed;
        private readonly TimeTracker strengthTracker;
        /// <summary>
        /// One token for all event and command subscriptions, so disposing it removes them
        /// together.
        /// </summary>
        private readonly ActionsToken token;
        private ConnectionMonitorState state;

        public ConnectionMonitor(INetwork network, Action onConnectionFailed)
        {
            this.onConnectionFailed = onConnectionFailed;
            Network = network;
            token = new ActionsToken();
            strengthTracker = new TimeTracker();
            // Goes through the setter, which stores 4000 in UnavailableTimeOut.
            TimeOut = 5000;

            // The first state is entered before any subscription, so no event or update reaches a
            // null state.
            TransitionTo(new Connected(this));

            Context.Eventing.SubscribeToEvent<ProcessResumedEvent>(OnP1Resumed, token);
            Context.Eventing.SubscribeToEvent<ProcessSuspendingEvent>(OnP1Suspending, token);
            Context.Eventing.Update_CrossScene += OnUpdate;

            network.SubscribeTo<ResumedCommand>(OnP2Resumed, token);
            network.SubscribeTo<SuspendedCommand>(OnP2Suspended, token);
            network.SubscribeTo<TerminateCommand>(OnP2Terminated, token);
        }

        public INetwork Network { get; private set; }

        public uint TimeOut
        {
            get => UnavailableTimeOut + 1000;
            // TimeOut is not stored itself; it is kept as UnavailableTimeOut, 1000 lower. Example:
            // setting 5000 stores 4000 and reads back as 5000.
            set => UnavailableTimeOut = value.Floor(1000u) - 1000;
        }

        public bool TimeOutDisabled { get; private set; }
        /// <summary>
        /// Reflects the last update in which the network strength was above zero.
        /// </summary>
        public int TimeSinceGoodConnection => strengthTracker.TimeSince;
        public uint UnavailableTimeOut { get; private set; }

        public void AdapterDisconnected()
            => state.AdapterDisconnected();

        public void ConnectionFailed()
            => onConnectionFailed();

        public void CriticalCommandFailed()
            => state.CriticalCommandFailed();

        public void DisableTimeOut()
            => TimeOutDisabled = true;

        public void Dispose()
        {
            // The current state leaves before the subscriptions are removed.
            state.Leave();
            token.Dispose();
            Context.Eventing.Update_CrossScene -= OnUpdate;
        }

        public void EnableTimeOut()
            => TimeOutDisabled = false;

        public void TransitionTo(ConnectionMonitorState newState)
        {
            // The old state leaves before the new one enters, and state is replaced before Enter
            // so anything Enter triggers reaches the new state.
            if(state != null)
                state.Leave();

            state = newState;
            state.Enter();
        }

        private void OnP1Resumed(ProcessResumedEvent e)
        {
            M.Log("** Process Resumed");
            state.P1Resumed();
        }

        private void OnP1Suspending(ProcessSuspendingEvent e)
        {
            M.Log("** Process Suspending");
            state.P1Suspending();
        }

        private void OnP2Resumed(ResumedCommand cmd)
            => state.P2Resumed();

        private void OnP2Suspended(SuspendedCommand cmd)
            => state.P2Suspended();

        private void OnP2Terminated(TerminateCommand cmd)
            => state.P2Terminated();

        private void OnUpdate()
        {
            // Any positive strength counts as a good connection and is recorded for
            // TimeSinceGoodConnection before the state sees the update.
            if(Network.NetworkStrength > 0.0f)
                strengthTracker.Record();

            state.OnUpdate();
        }
    }
}
