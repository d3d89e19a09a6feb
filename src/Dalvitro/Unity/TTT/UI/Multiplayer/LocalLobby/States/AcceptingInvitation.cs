/*
 * Answers an invitation with an acceptance over the given network and moves to Paired as guest
 * once the reply is acknowledged. A 3-second timer and the command's 2-second timeout both lead to
 * OnTimeOut, which disposes the network and shows a dialog whose close returns to discovery.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class AcceptingInvitation : LobbyState
    {
        private readonly INetwork network;
        private readonly string p2Name;
        private readonly Dalvitro.Unity.Timer timer;
        private bool timedOut;

        public AcceptingInvitation(LocalLobbyContext c, INetwork network, string p2Name) : base(c)
        {
            this.network = network;
            this.p2Name = p2Name;

            timer = new Dalvitro.Unity.Timer(3, OnTimeOut);
        }

        public override void Enter()
        {
            timer.Start();

            network.Execute(new InvitationToPairResponseCommand(true))
                .OnAcknowledged(OnSuccess)
                .TimeOutAfter(2, OnTimeOut)
                .Run();
        }

        public override void Leave()
        {
            timer.DisposeIfNotNull();
        }

        private void OnContinue()
        {
            TransitionTo(new ReturningToDiscovery(c));
        }

        private void OnSuccess()
        {
            TransitionTo(new Paired(c, network, p2Name, c.OnPairedAsGuest));
        }

        private void OnTimeOut()
        {
            // The flag lets only the first of the two timeouts dispose the network and open the
            // dialog.
            if (timedOut)
                return;
            timedOut = true;
            network.Dispose();
            c.View.TimedOutAccepting(p2Name, OnContinue);
        }
    }
}
