/*
 * Runs a two-party pairing handshake over a UDP discovery transceiver using short text messages: a
 * one-letter verb, the recipient's 32-character id, then the sender's id. A side that calls
 * SendRequest waits for a Confirm or Reject, while an idle side answers an incoming Request with a
 * Confirm. Either way the paired callback receives the peer's end point, and all later messages
 * are ignored. Messages are handled only after Start, and Stop detaches the handler from the
 * transceiver.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Extensions;


namespace Lanrimex.Core.Networking
{
	public class Pairer
	{
		#region Members

		private readonly Action failed;
		private readonly string localId;
		private readonly Action<IPEndPoint> paired;
		private readonly IUdpDiscoveryTransceiver transceiver;
		/// <summary>
		/// Null until a request is sent or accepted; once set, messages from any other sender id
		/// are rejected. OnFailed clears it again.
		/// </summary>
		private string remoteId;
		private bool running;
		private States state;

		/// <summary>
		/// Single-character verbs that begin every message and are captured by the regex's verb
		/// group.
		/// </summary>
		public const string Confirm = "C";
		public const string Reject = "Z";
		public const string Request = "R";

		#endregion Members

		#region Constructor

		public Pairer(string localId, IUdpDiscoveryTransceiver transceiver, Action<IPEndPoint> paired, Action failed)
		{
			this.localId = localId;
			this.transceiver = transceiver;
			this.paired = paired;
			this.failed = failed;

			transceiver.Received += this.TransceiverOnReceived;
		}

		#endregion Constructor

		#region Functions

		/// <summary>
		/// Stores the target id so replies from other ids get rejected, and enters
		/// WaitingConfirmation, the only state that acts on Confirm and Reject.
		/// </summary>
		public void SendRequest(IPEndPoint remoteEndPoint, string remoteId)
		{
			this.remoteId = remoteId;
			this.state = States.WaitingConfirmation;
			this.SendMessage(remoteEndPoint, remoteId, Request);
		}

		public void Start()
		{
			this.running = true;
		}

		/// <summary>
		/// Clears the flag and also detaches from the transceiver, while Start only sets the flag.
		/// </summary>
		public void Stop()
		{
			this.running = false;
			this.transceiver.Received -= this.TransceiverOnReceived;
		}

		private void OnFailed()
		{
			this.state = States.None;
			this.remoteId = null;

			this.failed();
		}

		private void OnPaired(IPEndPoint remoteEndPoint)
		{
			this.state = States.Paired;

			this.paired(remoteEndPoint);
		}

		private void SendConfirmation(IPEndPoint remoteEndPoint, string remoteId)
		{
			this.remoteId = remoteId;

			this.SendMessage(remoteEndPoint, remoteId, Confirm);
		}

		/// <summary>
		/// The recipient id goes before the local id, matching the receiver's regex: the receiver's
		/// localId group holds this side's remoteId.
		/// </summary>
		private void SendMessage(IPEndPoint remoteEndPoint, string remoteId, string prefix)
		{
			var responseMsg = prefix + remoteId + this.localId;
			var bytes = Encoding.UTF8.GetBytes(responseMsg);
			this.transceiver.Send(remoteEndPoint, bytes);
		}

		private void SendRejectMessage(IPEndPoint remoteEndPoint, string remoteId)
		{
			var responseMsg = Reject + remoteId + this.localId;
			var bytes = Encoding.UTF8.GetBytes(responseMsg);
			this.transceiver.Send(remoteEndPoint, bytes);
		}

		private void TransceiverOnReceived(ConnectionMessage message)
		{
			if (!this.running) return;
			if (this.state == States.Paired) return;

			var remoteEndPoint = message.RemoteEndPoint;
			var bytes = message.Data;

			// Only the start of the text is matched. Each id must be exactly 32 ASCII letters or
			// digits, anything after the two ids is ignored, and a shorter or differently built
			// message is dropped.
			var rx = new Regex("^(?<verb>.)(?<localId>[A-Za-z0-9]{32})(?<remoteId>[A-Za-z0-9]{32})");
			var mc = rx.Match(Encoding.UTF8.GetString(bytes));
			if (!mc.Success)
			{
				Y.Log("Regex didn't match");
				return;
			}

			var ourId = mc.Groups["localId"].Value;
			var theirId = mc.Groups["remoteId"].Value;
			var verb = mc.Groups["verb"].Value;

			// This reads as ourId != localId || (remoteId set && theirId != remoteId). A message
			// addressed to another id, or sent by someone other than the peer already chosen, gets
			// a Reject back.
			if (ourId != this.localId || this.remoteId.IsNullOrEmpty() == false && theirId != this.remoteId)
			{
				this.SendRejectMessage(remoteEndPoint, theirId);
				return;
			}

			switch (this.state)
			{
				// An idle side accepts the first valid Request, confirms it and counts itself
				// paired at once; a Confirm or Reject arriving here is ignored.
				case States.None:
					if (verb == Request)
					{
						this.remoteId = theirId;
						this.SendConfirmation(remoteEndPoint, this.remoteId);
						this.OnPaired(remoteEndPoint);
					}
					break;
				// If both sides send requests at once, a Request received while waiting is
				// confirmed and pairs, just as a Confirm does; a Reject resets to None through
				// OnFailed.
				case States.WaitingConfirmation:
					if (verb == Request)
					{
						this.SendConfirmation(remoteEndPoint, this.remoteId);
						this.OnPaired(remoteEndPoint);
					}
					else if (verb == Confirm)
						this.OnPaired(remoteEndPoint);
					else if (verb == Reject)
						this.OnFailed();
					break;
			}
		}

		#endregion Functions

		#region Enums

		private enum States
		{
			None,
			WaitingConfirmation,
			Paired
		}

		#endregion Enums
	}
}
