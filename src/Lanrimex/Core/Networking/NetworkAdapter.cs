/*
 * Sits between an INetworkInterface and the rest of the app, adding sequence ids and
 * acknowledgements on top of raw byte datagrams. Send frames a payload as a standard packet that
 * also carries this side's latest received id and bit field, and records the send for the
 * round-trip and reliability figures. Incoming bytes go through PacketFactory, which calls one
 * handler per packet kind. Standard packets are answered with an ack packet and then raised. The
 * ack fields of standard and ack packets become an AckReport that updates the statistics and fires
 * the acked and nacked events. The sync lock guards the shared trackers, and the handlers raise
 * their events after releasing it.
 */
using System;
using System.IO;
using Lanrimex.Core.Diagnostics;


namespace Lanrimex.Core.Networking
{
	[Logger(LogLevels.Debug, "/logs/packetProblems.log")]
	public class NetworkAdapter : INetworkAdapter
	{
		#region Members

		/// <summary>
		/// Each event field starts as an empty delegate, so raising it with no subscribers does not
		/// throw a NullReferenceException.
		/// </summary>
		private Action<StdPacket> packetReceived = delegate {};
		private Action<uint[]> packetsAcked = delegate { };
		private Action<uint[]> packetsNacked = delegate { };
		private Action<RemoteTime> receivedRemoteTime = delegate { };

		private readonly AckAnalyser ackAnalyser;
		private readonly IncomingPacketTracker incomingPacketTracker;
		private readonly Logger logger;
		private readonly INetworkInterface network;
		private readonly PacketFactory packetFactory;
		private readonly uint protocolId;
		private readonly NetworkReliabilityCalculator reliabilityCalculator;
		private readonly RoundTripTimer roundTripTimer;
		private readonly Sequencer sequencer;
		private readonly NetworkStrengthCalculator strengthCalculator;
		/// <summary>
		/// Guards the sequencer, incoming tracker, ack analyser, round-trip timer and reliability
		/// calculator, which Send, CalculateNetworkStrength and the receive handlers all read and
		/// change.
		/// </summary>
		private readonly object sync = new object();

		#endregion Members

		#region Constructor

		public NetworkAdapter(INetworkInterface network, uint protocolId)
		{
			this.network = network;
			this.protocolId = protocolId;

			this.logger = new Logger(typeof(NetworkAdapter));

			this.packetFactory = new PacketFactory(protocolId);
			this.ackAnalyser = new AckAnalyser();
			this.incomingPacketTracker = new IncomingPacketTracker();
			this.reliabilityCalculator = new NetworkReliabilityCalculator();
			this.roundTripTimer = new RoundTripTimer();
			this.sequencer = new Sequencer();
			this.strengthCalculator = new NetworkStrengthCalculator();

			// From here on, every datagram the interface delivers is parsed by OnReceived.
			this.network.Received += this.OnReceived;
		}

		#endregion Constructor

		#region INetworkAdapter members

		/// <summary>
		/// Forwarded straight to the interface, so subscribers are attached to the network's own
		/// event rather than stored here.
		/// </summary>
		public event Action Disconnected
		{
			add { this.network.Disconnected += value; }
			remove { this.network.Disconnected -= value; }
		}

		public event Action<uint[]> PacketsAcked
		{
			add { this.packetsAcked += value; }
			remove { this.packetsAcked -= value; }
		}

		public event Action<uint[]> PacketsNacked
		{
			add { this.packetsNacked += value; }
			remove { this.packetsNacked -= value; }
		}

		public event Action<StdPacket> ReceivedPacket
		{
			add { this.packetReceived += value; }
			remove { this.packetReceived -= value; }
		}

		public event Action<RemoteTime> ReceivedRemoteTime
		{
			add { this.receivedRemoteTime += value; }
			remove { this.receivedRemoteTime -= value; }
		}

		/// <summary>
		/// The lock is needed even for reading, because RoundTripTimer.Calculate can raise its
		/// stored estimate while it computes.
		/// </summary>
		public float CalculateNetworkStrength()
		{
			lock (this.sync)
			{
				var rtt = this.roundTripTimer.Calculate();
				var reliability = this.reliabilityCalculator.Calculate();
				var strength = this.strengthCalculator.Calculate(rtt, reliability);

				return strength;
			}
		}

		/// <summary>
		/// Time requests sit outside the sequence and ack scheme, so nothing is recorded and no
		/// lock is taken; the other side's TimeResponse comes back through HandleCtrlPacket.
		/// </summary>
		public void RequestRemoteTime()
		{
			var request = new TimeRequest(this.protocolId, UtcClock.Now);
			var bytes = request.Bytes;
			this.network.Send(bytes);
		}

		public uint Send(byte[] payload)
		{
			byte[] bytes;
			uint seqId;

			lock (this.sync)
			{
				// The sequence id is taken and the send recorded under one lock, so RoundTripTimer
				// sees sends in the order the ids were handed out, and the piggybacked ack fields
				// reflect the latest recorded receipt.
				var packet = new OutStdPacket(this.protocolId, this.sequencer.Next(), this.incomingPacketTracker.CurrentId, this.incomingPacketTracker.BitField, payload);
				seqId = packet.SeqId;
				bytes = packet.ToBytes();
				this.roundTripTimer.RecordSend(packet.SeqId, UtcClock.Now);
				this.reliabilityCalculator.RecordSend();
				packet.Log();
			}

			// The send happens after the lock is released; the returned id lets callers match it
			// against later PacketsAcked and PacketsNacked arrays.
			this.network.Send(bytes);

			return seqId;
		}

		#endregion INetworkAdapter members

		#region Functions

		/// <summary>
		/// Acks and combined negatives are raised separately, and an empty array is never raised.
		/// </summary>
		private void BroadcastAckReport(AckReport ackReport)
		{
			if (ackReport is EmptyAckReport) return;

			if (ackReport.Acks.Length != 0)
				this.packetsAcked(ackReport.Acks);

			if (ackReport.CombinedNegatives.Length != 0)
				this.packetsNacked(ackReport.CombinedNegatives);
		}

		private AckReport CreateAndRecordAckReport(Packet packet)
		{
			// An EmptyAckReport leaves the round-trip timer and the reliability calculator
			// untouched.
			var ackReport = this.ackAnalyser.CreateReport(packet.AckId, packet.AckBf);

			if (ackReport is EmptyAckReport) return ackReport;

			this.roundTripTimer.RecordReceive(ackReport.Acks, ackReport.Nacks, ackReport.Unknowns, packet.ReceivedTime);
			this.reliabilityCalculator.RecordReceive(ackReport.Acks.Length, ackReport.Nacks.Length, ackReport.Unknowns.Length);

			return ackReport;
		}

		private void HandleAckPacket(Packet packet)
		{
			AckReport ackReport;

			lock (this.sync)
			{
				ackReport = this.CreateAndRecordAckReport(packet);
			}

			this.BroadcastAckReport(ackReport);
		}

		/// <summary>
		/// Takes no lock and touches no shared tracker. A TimeRequest is answered with a
		/// TimeResponse built from its receive time and payload, unless the response has no bytes.
		/// A TimeResponse becomes a RemoteTime event unless RemoteTime.Create returns null. Any
		/// other control id is ignored.
		/// </summary>
		private void HandleCtrlPacket(CtrlPacket packet)
		{
			switch (packet.Id)
			{
				case CtrlIds.TimeRequest:
				{
					var response = new TimeResponse(this.protocolId, packet.ReceivedTime, packet.Payload);
					var bytes = response.Bytes;

					if (bytes == null) break;

					this.network.Send(bytes);

					break;
				}
				case CtrlIds.TimeResponse:
				{
					var remoteTime = RemoteTime.Create(packet.ReceivedTime, packet.Payload);

					if (remoteTime == null) break;

					this.receivedRemoteTime(remoteTime);

					break;
				}
			}
		}

		private void HandleStdPacket(StdPacket packet)
		{
			AckReport ackReport;
			OutAckPacket ackPacket;
			byte[] bytes;

			lock (this.sync)
			{
				var oldestSeqId = this.incomingPacketTracker.CurrentId;

				// A packet whose SeqId is not above the tracker's CurrentId is dropped with no ack
				// and no event; with CurrentId 10, packets 7 and 10 are discarded and 11 is
				// accepted.
				if (packet.SeqId <= oldestSeqId) return;

				// The id is recorded before the ack packet is built, so the ack sent back already
				// covers this packet.
				this.incomingPacketTracker.Record(packet.SeqId);
				ackReport = this.CreateAndRecordAckReport(packet);

				ackPacket = new OutAckPacket(this.protocolId, this.incomingPacketTracker.CurrentId, this.incomingPacketTracker.BitField);
			}

			// Outside the lock, the ack goes out first, then the packet is raised, and then the
			// ack report is broadcast.
			bytes = ackPacket.ToBytes();
			ackPacket.Log();

			this.network.Send(bytes);
			this.packetReceived(packet);
			this.BroadcastAckReport(ackReport);
		}

		/// <summary>
		/// Any exception thrown by parsing, by the handlers or by their subscribers is swallowed,
		/// so a malformed or foreign datagram is simply dropped.
		/// </summary>
		private void OnReceived(byte[] bytes)
		{
			var stream = new MemoryStream(bytes);

			try
			{
				this.packetFactory.CreateFrom(stream, UtcClock.Now, this.HandleAckPacket, this.HandleStdPacket, this.HandleCtrlPacket);
			}
			catch
			{
			}
		}

		#endregion Functions
	}
}
