/*
 * Pairs two real networks over free loopback endpoints and checks handshakes, synchronisation,
 * resending and timeouts of commands, the disposing notice and the ready panel. Each test wires
 * callbacks that append to one log, advances simulated frames with Run, then asserts on the log.
 * One test swaps the network for a proxy that holds remote time requests, so the test decides when
 * each reply comes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;
using Dalvitro.Unity.TTT.UI.Widget;
using UnityEngine;
using Tests.Lanrimex;
using Xunit;
using RemoteTime = Lanrimex.Core.Networking.RemoteTime;

namespace Tests.Multiplayer
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another, so these never overlap the other
	/// classes that use the same game services.
	/// </summary>
	[Collection("Game services")]
	public class NetworkTests : IDisposable
	{
		/// <summary>
		/// Destroying this object in Dispose also removes the EntryPoint component added to it.
		/// </summary>
		private readonly GameObject scene = new GameObject("EntryPoint");
		private readonly INetwork host, guest;
		/// <summary>
		/// xUnit builds a new instance for each test, so the log starts empty every time.
		/// </summary>
		private readonly List<string> log = new List<string>();

		public NetworkTests()
		{
			// As in a scene, the entry point polls and dispatches the networks and runs the timers each frame.
			scene.AddComponent<EntryPoint>();
			// The two endpoints are passed in swapped order, so each network is aimed at the
			// other.
			IPEndPoint a = NetworkingTests.FreeLoopback(), b = NetworkingTests.FreeLoopback();
			host = new NetworkFactory().Create(a, b);
			guest = new NetworkFactory().Create(b, a);
			// The networks are not disposed, so they outlive the test and must not time out later.
			host.DisableConnectionTimeOut();
			guest.DisableConnectionTimeOut();
		}

		[Fact]
		public void PairedPlayersShakeHandsAndMeetEachOther()
		{
			foreach (var (network, name) in new[] { (host, "Host"), (guest, "Guest") })
			{
				// Only the name differs between the two players, and it is what the meet callback
				// logs.
				var player = new PlayerDto(1, 44, name, 10, 20, PlayerCards.ClubCard, 3, CareerLevel.Club);
				new SimpleHandshaker(player, (other, version) => log.Add(name + " meets " + other.Name),
					() => log.Add(name + " timed out"), (other, version) => log.Add(name + " incompatible")).Start(network, 2);
			}
			Run(1);
			// Either side may meet the other first, so sorting makes the check independent of
			// arrival order.
			log.Sort();
			Assert.Equal(new[] { "Guest meets Host", "Host meets Guest" }, log);
		}

		[Fact]
		public void HostAndGuestSynchroniseOnceEachHasTheOthersEventLoaded()
		{
			// The host waits alone, and half a second later neither its success nor its timeout of
			// 10 has fired.
			host.Synchronise(new EventLoadedCommand(), 10, () => log.Add("host"), () => log.Add("host timed out"));
			Run(0.5f);
			Assert.Empty(log);

			guest.Synchronise(new EventLoadedCommand(), 10, () => log.Add("guest"), () => log.Add("guest timed out"));
			Run(1);
			log.Sort();
			Assert.Equal(new[] { "guest", "host" }, log);
		}

		[Fact]
		public void AnUnacknowledgedReadyCommandIsResentAndThenTimesOut()
		{
			host.SubscribeTo<ReadyCommand>(c => log.Add("received"), new ActionsToken());
			guest.Execute(new ReadyCommand()).OnAcknowledged(() => log.Add("acknowledged"))
				.TimeOutAfter(1, () => log.Add("timed out")).Run();

			// Two seconds give the command time to be resent within its one-second timeout and
			// then to time out.
			Run(2);
			Assert.Equal("timed out", log[log.Count - 1]);
			Assert.DoesNotContain("acknowledged", log);
			// Two or more receipts show the command was resent; the joined log explains a failure.
			Assert.True(log.FindAll(e => e == "received").Count >= 2, string.Join(", ", log));
		}

		[Fact]
		public void TheTimeSyncStartedAgainForTheNextMatchRunsOneRequestLoop()
		{
			// Between two matches of a session the time sync stops while a request is out, then starts again.
			var network = DispatchProxy.Create<INetwork, HeldTimeRequests>();
			// The proxy object derives from HeldTimeRequests, so the cast through object reaches
			// its held requests.
			var held = (HeldTimeRequests)(object)network;
			var retriever = new AveragingRemoteTimeRetriever(new ActionsToken(), network, 30, 3f);
			// Start, Stop and Start again leave the first request unanswered when the retriever
			// restarts.
			retriever.Start();
			retriever.Stop();
			retriever.Start();

			for (int reply = 0; reply < 3; reply++)
			{
				// The requests are copied and cleared before answering, because an answer may
				// queue the next request at once.
				var answering = new List<Action<RemoteTime>>(held.Requests);
				held.Requests.Clear();
				answering.ForEach(onRetrieved => onRetrieved(new RemoteTime(20)));
				Run(0.2f);
			}
			// Any loop left running from the first Start would leave more than one request waiting
			// here.
			Assert.Single(held.Requests);
		}

		// Stands in for the network: keeps each remote time request unanswered until the test replies.
		public class HeldTimeRequests : DispatchProxy
		{
			public readonly List<Action<RemoteTime>> Requests = new List<Action<RemoteTime>>();

			protected override object Invoke(MethodInfo method, object[] args)
			{
				// Any other member call fails the test, so the retriever may only request remote
				// time.
				Assert.Equal(nameof(INetwork.RequestRemoteTime), method.Name);
				Requests.Add((Action<RemoteTime>)args[0]);
				// RequestRemoteTime returns nothing, so null is the result.
				return null;
			}
		}

		[Fact]
		public void ANetworkClosedAgainByACallbackOfItsLastFlushTellsItsListenersOnce()
		{
			host.SubscribeToNetworkDisposing(n => log.Add("disposing"), new ActionsToken());
			// A message whose callback closes the network is still waiting for its flush when the network closes.
			host.Send(new ReadyToContinueCommand(), host.Dispose);
			// The flush callback calls Dispose a second time, yet the log must hold a single
			// disposing entry.
			host.Dispose();
			Assert.Equal(new[] { "disposing" }, log);
		}

		[Fact]
		public void ReadyTwiceAfterTheOpponentWasReadyReportsBothReadyOnce()
		{
			// The presenter listens on the guest, so the host's ready command makes the opponent
			// ready first.
			var presenter = new TimedClearPanelPresenter(guest, () => log.Add("ready"), () => log.Add("both ready"), () => log.Add("timed out"));
			presenter.View = new ReadyPanel();
			host.Send(new ReadyToContinueCommand());
			Run(0.5f);

			// The player taps ready, then presses back, which forces ready again.
			presenter.Ready();
			// The second Ready must add neither another ready entry nor another both ready entry.
			presenter.Ready();
			Run(1);
			Assert.Equal(new[] { "ready", "both ready" }, log);
		}

		/// <summary>
		/// The presenter's view calls do nothing here, as the test checks only the callbacks.
		/// </summary>
		private class ReadyPanel : ITimedClearPanelPresentable
		{
			public void P1ReadyFirst() { }
			public void P1ReadySecond() { }
			public void P2ReadyFirst() { }
			public void StartTimer() { }
			public void StopTimer() { }
			public void StopAllActions() { }
		}

		/// <summary>
		/// Runs seconds times 30 frames of 1/30 s each; Run(0.5f) runs 15 frames, Run(1) runs 30.
		/// The 3 ms sleep gives loopback packets real time to arrive between frames.
		/// </summary>
		internal static void Run(float seconds)
		{
			for (int frame = 0; frame < seconds * 30; frame++)
			{
				PlayerLoop.RunFrame(1 / 30f);
				Thread.Sleep(3);
			}
		}

		public void Dispose()
		{
			UnityEngine.Object.DestroyImmediate(scene);
		}
	}
}
