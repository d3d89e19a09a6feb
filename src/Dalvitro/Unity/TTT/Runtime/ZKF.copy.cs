/*
 * Runs a text handshake between two peers identified by 32-character alphanumeric ids, sending and
 * receiving through an RLF. Each message is UTF-8 text made of a one-letter verb (R to request, C
 * to confirm, Z to reject), then the recipient's id, then the sender's id. KB starts an outgoing
 * request. Once LB enables listening, OnMessageReceived answers requests, completes its own
 * request on a confirm or a crossing request, and resets on a reject. Reaching Connected calls
 * onRequestAccepted with the peer's endpoint, after which every message is ignored.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZKF
    {
        private readonly Action onDisconnected;

        private readonly string localId;

        private readonly Action<IPEndPoint> onRequestAccepted;

        private readonly RLF receiver;

        /// <summary>
        /// Peer id expected in incoming messages; set by KB or by an accepted request, and cleared
        /// when a reject resets the state.
        /// </summary>
        private string remoteId;

        private bool isListening;

        private ConnectionState state;

        public static string AB;

        public static string BB;

        public static string CB;

        public ZKF(string localId, RLF receiver, Action<IPEndPoint> onRequestAccepted, Action onDisconnected)
        {
            this.localId = localId;
            this.receiver = receiver;
            this.onRequestAccepted = onRequestAccepted;
            this.onDisconnected = onDisconnected;
            receiver.HB += this.OnMessageReceived;
        }

        public void KB(IPEndPoint remoteEndPoint, string remoteId)
        {
            this.remoteId = remoteId;
            // The request goes out whether or not listening is on, but the reply is only handled
            // after LB.
            this.state = ConnectionState.Requesting;
            this.Send(remoteEndPoint, remoteId, "R");
        }

        public void LB()
        {
            this.isListening = true;
        }

        public void MB()
        {
            this.isListening = false;
            // Undoes the subscription made in the constructor, so this instance receives nothing
            // more even if LB is called again.
            this.receiver.HB -= this.OnMessageReceived;
        }

        private void HandleDisconnect()
        {
            this.state = ConnectionState.Idle;
            this.remoteId = null;
            this.onDisconnected();
        }

        private void Accept(IPEndPoint endPoint)
        {
            this.state = ConnectionState.Connected;
            this.onRequestAccepted(endPoint);
        }

        private void SendConfirm(IPEndPoint endPoint, string id)
        {
            this.remoteId = id;
            this.Send(endPoint, id, "C");
        }

        private void Send(IPEndPoint endPoint, string id, string verb)
        {
            // id is the recipient's id, so it lands in the first id slot, where the receiver's
            // regex looks for its own id.
            string s = verb + id + this.localId;
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            this.receiver.JB(endPoint, bytes);
        }

        private void SendReject(IPEndPoint endPoint, string id)
        {
            // Same layout as Send with verb Z: the rejected sender's id goes first, so the reply
            // reaches it in the form it expects.
            string s = "Z" + id + this.localId;
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            this.receiver.JB(endPoint, bytes);
        }

        private void OnMessageReceived(YIF message)
        {
            if (!this.isListening)
            {
                return;
            }

            if (this.state == ConnectionState.Connected)
            {
                return;
            }

            IPEndPoint sender = message.DB;
            byte[] data = message.CB;
            string text = Encoding.UTF8.GetString(data);
            // Anchored only at the start, so text after the 65 matched characters is ignored; ids
            // of any other length, or containing other characters, fail the match.
            Match match = Regex.Match(text, "^(?<verb>.)(?<localId>[A-Za-z0-9]{32})(?<remoteId>[A-Za-z0-9]{32})");
            if (!match.Success)
            {
                DMF.AB("Regex didn't match");
                return;
            }

            string targetId = match.Groups["localId"].Value;
            string senderId = match.Groups["remoteId"].Value;
            string verb = match.Groups["verb"].Value;
            // Rejects a message not addressed to this peer. While LJF.EB reports false for the
            // stored peer id, it also rejects one from any other peer.
            if (targetId != this.localId || (!LJF.EB(this.remoteId) && senderId != this.remoteId))
            {
                this.SendReject(sender, senderId);
                return;
            }

            switch (this.state)
            {
                case ConnectionState.Idle:
                    {
                        // An unsolicited request is accepted: the sender becomes the peer,
                        // receives a confirm, and the state moves to Connected.
                        if (verb == "R")
                        {
                            this.remoteId = senderId;
                            this.SendConfirm(sender, this.remoteId);
                            this.Accept(sender);
                            return;
                        }

                        // C and Z arriving in Idle are ignored without a reply.
                        break;
                    }

                case ConnectionState.Requesting:
                    {
                        // Both sides requested each other, so this side confirms and connects
                        // without waiting for a C.
                        if (verb == "R")
                        {
                            this.SendConfirm(sender, this.remoteId);
                            this.Accept(sender);
                            return;
                        }

                        if (verb == "C")
                        {
                            this.Accept(sender);
                            return;
                        }

                        // A reject ends the attempt: the state returns to Idle, the peer id is
                        // cleared and onDisconnected is called.
                        if (verb == "Z")
                        {
                            this.HandleDisconnect();
                        }

                        // Any other verb while Requesting is ignored without a reply.
                        break;
                    }
            }
        }

        private enum ConnectionState
        {
            Idle,

            Requesting,

            Connected
        }
    }
}
