/*
 * Checks how the Dispatcher delivers commands over an INetworkAdapter: each Dispatch sends queued
 * commands as packets, Poll applies the acks and nacks the adapter has raised, a nacked command
 * goes out again under a new packet id, and a cancelled command is dropped without raising Acked.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Lanrimex.Core.Networking;
using Xunit;

namespace Tests.Lanrimex
{
	public class DispatcherTests
	{
		class Adapter : INetworkAdapter
		{
			public readonly List<byte[]> Sent = new List<byte[]>();
			public event Action Disconnected;
			public event Action<uint[]> PacketsAcked;
			public event Action<uint[]> PacketsNacked;
			public event Action<StdPacket> ReceivedPacket;
			public event Action<RemoteTime> ReceivedRemoteTime;
			public float CalculateNetworkStrength() { return 1; }
			public void RequestRemoteTime() { }
			/// <summary>
			/// Packet ids are the running count of sends, so the first three packets get ids 1, 2
			/// and 3.
			/// </summary>
			public uint Send(byte[] payload) { Sent.Add(payload); return (uint)Sent.Count; }
			/// <summary>
			/// Raising the event with no subscriber throws, so the dispatcher must be subscribed
			/// before Ack or Nack is called.
			/// </summary>
			public void Ack(uint id) { PacketsAcked(new[] { id }); }
			public void Nack(uint id) { PacketsNacked(new[] { id }); }
		}

		class CodeSerialiser : IMessageSerialiser
		{
			public IMessage[] Deserialise(byte[] payload) { throw new NotSupportedException(); }
			/// <summary>
			/// A payload is just the command's code, so a resent packet can be checked against
			/// ReadyToContinueCommand.IntroducingCode.
			/// </summary>
			public byte[] Serialise(IMessage message) { return new[] { message.Code }; }
		}

		[Fact]
		public void ACommandIsAckedByItsPacketAndANackedOneIsSentAgainUnderANewId()
		{
			var adapter = new Adapter();
			var dispatcher = new Dispatcher(adapter, new CodeSerialiser());
			var first = new ReadyToPlayCommand();
			var second = new ReadyToContinueCommand();
			var acked = new List<ICommand>();
			first.Acked += acked.Add;
			second.Acked += acked.Add;

			dispatcher.Enqueue(first);
			dispatcher.Dispatch();
			dispatcher.Enqueue(second);
			dispatcher.Dispatch();
			Assert.Equal(2, dispatcher.CommandsPendingResponse);

			adapter.Ack(1);
			adapter.Nack(2);
			dispatcher.Poll();
			Assert.Equal(new ICommand[] { first }, acked);

			// The nacked second command is sent again, as packet 3.
			dispatcher.Dispatch();
			Assert.Equal(3, adapter.Sent.Count);
			Assert.Equal(new[] { ReadyToContinueCommand.IntroducingCode }, adapter.Sent[2]);

			// An ack for packet 2 now changes nothing, because the second command waits on packet
			// 3.
			adapter.Ack(2);
			dispatcher.Poll();
			Assert.Single(acked);
			adapter.Ack(3);
			dispatcher.Poll();
			Assert.Equal(new ICommand[] { first, second }, acked);
			Assert.Equal(0, dispatcher.CommandsPendingResponse);
		}

		[Fact]
		public void ACancelledCommandIsDroppedWithoutAnAck()
		{
			var adapter = new Adapter();
			var dispatcher = new Dispatcher(adapter, new CodeSerialiser());
			var command = new ReadyToPlayCommand();
			bool acked = false;
			command.Acked += c => acked = true;
			dispatcher.Enqueue(command);
			dispatcher.Dispatch();
			// It is cancelled after its packet went out, so the ack that follows raises no Acked
			// and nothing stays pending.
			command.Cancel();
			adapter.Ack(1);
			dispatcher.Poll();
			Assert.False(acked);
			Assert.Equal(0, dispatcher.CommandsPendingResponse);
		}
	}
}
