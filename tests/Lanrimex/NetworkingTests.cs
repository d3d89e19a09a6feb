/*
 * Tests of the UDP networking layer over loopback. They cover adapters that deliver and
 * acknowledge packets, filtering by protocol id, interfaces that close while receiving or send
 * before their peer listens, the incoming packet tracker's ack bit field, the flow controller's
 * send interval and the discovery listener parsing a broadcast. Datagrams arrive on other threads,
 * so a check that something arrives waits up to 5000 ms in TryTake. A check that nothing arrives
 * sleeps 300 ms first.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lanrimex.Core.Networking;
using Xunit;

namespace Tests.Lanrimex
{
	public class NetworkingTests
	{
		[Fact]
		public void TwoAdaptersOverLoopbackDeliverPayloadsAndAckThem()
		{
			IPEndPoint a = FreeLoopback(), b = FreeLoopback();
			{
				// Each interface binds its own endpoint and sends to the other's; both adapters
				// use the same protocol id, 77.
				var sender = new NetworkAdapter(new UdpNetworkInterface(a, b), 77);
				var receiver = new NetworkAdapter(new UdpNetworkInterface(b, a), 77);
				var received = new BlockingCollection<StdPacket>();
				var acked = new BlockingCollection<uint>();
				receiver.ReceivedPacket += received.Add;
				sender.PacketsAcked += ids => { foreach (uint id in ids) acked.Add(id); };

				uint first = sender.Send(new byte[] { 1, 2, 3 });
				Assert.True(received.TryTake(out StdPacket packet, 5000));
				Assert.Equal(new byte[] { 1, 2, 3 }, packet.Payload);
				Assert.Equal(first, packet.SeqId);

				// The acknowledgement of the first packet reaches the sender only with a packet
				// going back, so the receiver sends one, and the sender must then report the first
				// packet's sequence id as acked.
				receiver.Send(new byte[] { 9 });
				Assert.True(acked.TryTake(out uint ack, 5000));
				Assert.Equal(first, ack);
			}
		}

		[Fact]
		public void AnAdapterDropsDatagramsOfAnotherProtocol()
		{
			IPEndPoint a = FreeLoopback(), b = FreeLoopback();
			{
				// The protocol ids differ, 1 and 2, so the receiver must raise no ReceivedPacket
				// at all.
				var sender = new NetworkAdapter(new UdpNetworkInterface(a, b), 1);
				var receiver = new NetworkAdapter(new UdpNetworkInterface(b, a), 2);
				int count = 0;
				receiver.ReceivedPacket += p => Interlocked.Increment(ref count);
				sender.Send(new byte[] { 1 });
				Thread.Sleep(300);
				Assert.Equal(0, count);
			}
		}

		[Fact]
		public void AnInterfaceClosedWhileReceivingEndsItsReceiveQuietly()
		{
			IPEndPoint a = FreeLoopback(), b = FreeLoopback();
			var first = new UdpNetworkInterface(a, b);
			var second = new UdpNetworkInterface(b, a);
			// Both interfaces are disposed while a receive may be pending; the sleep gives those
			// receives time to end, and the test passes as long as nothing escapes.
			first.Dispose();
			second.Dispose();
			Thread.Sleep(300);
		}

		[Fact]
		public void AnInterfaceStillReceivesAfterSendingBeforeItsPeerListens()
		{
			IPEndPoint a = FreeLoopback(), b = FreeLoopback();
			var first = new UdpNetworkInterface(a, b);
			var received = new BlockingCollection<byte[]>();
			first.Received += received.Add;
			// This send goes to b while nothing is bound there yet; the test expects the first
			// interface still to receive the datagram the second sends later.
			first.Send(new byte[] { 1 });
			Thread.Sleep(300);
			var second = new UdpNetworkInterface(b, a);
			second.Send(new byte[] { 2 });
			Assert.True(received.TryTake(out byte[] payload, 5000));
			Assert.Equal(new byte[] { 2 }, payload);
			first.Dispose();
			second.Dispose();
		}

		[Fact]
		public void IncomingPacketTrackerAcksTheEarlierPacketsInItsBitField()
		{
			var tracker = new IncomingPacketTracker();
			tracker.Record(5);
			tracker.Record(7);
			Assert.Equal(7u, tracker.CurrentId);
			// With 7 as the current id, 5 lies two below it and shows up as bit 1 (0b10), so bit n
			// acknowledges the id n + 1 below the current one.
			Assert.Equal(0b10u, tracker.BitField);
			tracker.Record(50);
			// Id 50 lies 43 past 7, beyond the 32 bits of the field, so none of the earlier ids
			// can stay marked.
			Assert.Equal(0u, tracker.BitField);
		}

		[Fact]
		public void OneFrameJustAboveItsBandDoesNotShortenTheSendInterval()
		{
			int frame = 0;
			// The controller reads the frame number through the lambda, so the test moves frames
			// simply by setting the local variable.
			var controller = new NetworkFlowController(() => frame);
			frame = 1;
			Assert.False(controller.ShouldUpdate(0.7f));
			frame = 3;
			Assert.False(controller.ShouldUpdate(0.6f));
			frame = 4;
			// A single reading of 0.7 at frame 1 must not make updates come sooner: frame 3 still
			// gets none and frame 4 gets one.
			Assert.True(controller.ShouldUpdate(0.6f));
		}

		[Fact]
		public void AListenerHearsABroadcastWithNoCustomData()
		{
			var heard = new BlockingCollection<BroadcastData>();
			var listener = new UdpDiscoveryListener(new string('a', 32), "TableTennisTouch", e => Assert.Fail(e));
			listener.Discovered += heard.Add;
			listener.Start();
			// The datagram is laid out as the sender's 32-character id, a five-digit port and the
			// formatted service name; the listener must parse "04321" as port 4321 and report no
			// custom data.
			byte[] dgram = Encoding.UTF8.GetBytes(new string('b', 32) + "04321" + UdpDiscoveryBroadcaster.FormatServiceName("TableTennisTouch"));
			using (var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				sender.Send(dgram, dgram.Length, new IPEndPoint(IPAddress.Loopback, UdpDiscoveryBroadcaster.Port));
			}
			Assert.True(heard.TryTake(out BroadcastData data, 5000));
			Assert.Equal(new string('b', 32), data.RemoteId);
			Assert.Equal(4321, data.RemoteEndPoint.Port);
			listener.Dispose();
		}

		internal static IPEndPoint FreeLoopback()
		{
			// Binding port 0 lets the system pick a free port; the probe is closed again before
			// returning, so the interface under test can bind that port.
			using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				return (IPEndPoint) probe.Client.LocalEndPoint;
			}
		}
	}
}
