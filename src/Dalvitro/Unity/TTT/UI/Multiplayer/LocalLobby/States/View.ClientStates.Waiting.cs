/*
 * Lobby state after the invitation was delivered: it waits for the peer's response and
 * auto-acknowledges it. Acceptance pairs this device as host, and refusal shows the declined
 * screen. Two time-outs guard the wait, the network's after 12 and a separate timer after 13, and
 * a connection failure shows the same timed-out screen.
 */
using RespondingCommand = Dalvitro.Unity.TTT.Multiplayer.Networking.Commands.InvitationToPairResponseCommand;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class Waiting : LobbyState
    {
        private readonly INetwork network;
        private readonly string p2Name;
        private Timer timer;

        public Waiting(LocalLobbyContext c, INetwork network, string p2Name) : base(c)
        {
            this.network = network;
            this.p2Name = p2Name;
        }

        public override void ConnectionFailed()
        {
            ShowTimedOutScreen();
        }

        public override void Enter()
        {
            timer = new Timer(13f, OnTimeOut);
            timer.Start();
            network.AutoAcknowledge<RespondingCommand>(OnReceived)
                .TimeOutAfter(12f, OnTimeOut)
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

        private void OnReceived(RespondingCommand cmd)
        {
            if (cmd.Accepted)
            {
                // Acceptance keeps the network open and hands it to Paired together with
                // c.OnPairedAsHost. Refusal disconnects before showing the declined screen.
                c.TransitionTo(new Paired(c, network, p2Name, c.OnPairedAsHost));
                return;
            }

            network.Disconnect();
            c.TransitionTo(new InvitationDeclined(c, p2Name));
        }

        private void OnTimeOut()
        {
            // Whichever time-out fires first disposes the timer, then disconnects and shows the
            // timed-out screen; continuing from there returns to discovery.
            timer.DisposeIfNotNull();
            network.Disconnect();
            ShowTimedOutScreen();
        }

        private void ShowTimedOutScreen()
        {
            c.View.TimedOutWaitingForP2ToAccept(p2Name, OnContinue);
        }
    }
}
