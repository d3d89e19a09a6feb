/*
 * On the guest, drives the camera ball-retreat behaviour from network messages. A message with
 * Running set calls Go, any other message calls StopAndReset, and a message equal to the last one
 * is ignored. BallHit passes local hits straight through, and Dispose ends the subscription.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class GuestCameraBallRetreatUpdater: IDisposable
    {
        private readonly CameraBallRetreatBehaviour behaviour;
        private readonly ActionsToken disposeToken;
        private CameraBallRetreatMessage lastMsg;

        public GuestCameraBallRetreatUpdater(INetwork network, CameraBallRetreatBehaviour behaviour)
        {
            disposeToken = new ActionsToken();

            this.behaviour = behaviour;

            network.SubscribeTo<CameraBallRetreatMessage>(OnUpdateReceived, disposeToken);
        }

        /// <summary>
        /// Reaches the behaviour directly instead of waiting for a message.
        /// </summary>
        public void BallHit()
        {
            behaviour.BallHit();
        }

        public void Dispose()
        {
            disposeToken.Dispose();
        }
        private void OnUpdateReceived(CameraBallRetreatMessage msg)
        {
            if (msg.Equals(lastMsg))
                return;

            lastMsg = msg;

            if (msg.Running)
                behaviour.Go();
            else
                behaviour.StopAndReset();
        }
    }
}
