using System;
using System.Linq;
using System.Net;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using UnityEngine;
using Tests.Lanrimex;
using Xunit;

namespace Tests.Multiplayer
{
	[Collection("Game services")]
	public class GlassTableTests
	{
		// The Multiplayer scene script, set up as the game's first scene is, as PlayStartTests does with its menu.
		private sealed class Scene : global::Multiplayer
		{
			public void StartUp() { OnStartingUp(); }
		}

		[Fact]
		public void ChosenInTheMenuTheGlassTableCountsDownOnHostAndGuest()
		{
			var (host, guest, scene) = Pair();
			try
			{
				host.Start();
				NetworkTests.Run(12);

				Assert.Equal(2, Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>()
					.Count(o => o.name == "Countdown" && o.activeInHierarchy));
			}
			finally
			{
				host.Dispose();
				guest.Dispose();
				UnityEngine.Object.DestroyImmediate(scene);
			}
		}

		// Host and guest paired over loopback, each with the glass table chosen, in the Multiplayer scene, which has
		// started the guest's; the host's waits for its Start.
		internal static (GlassTableHostEvent, GlassTableGuestEvent, GameObject) Pair()
		{
			IPEndPoint a = NetworkingTests.FreeLoopback(), b = NetworkingTests.FreeLoopback();
			INetwork hostNetwork = new NetworkFactory().Create(a, b), guestNetwork = new NetworkFactory().Create(b, a);
			// As in NetworkTests, the networks can outlive the test, so they must not time out later.
			hostNetwork.DisableConnectionTimeOut();
			guestNetwork.DisableConnectionTimeOut();

			// In the main menu the host chooses the mini-game and the guest follows, as the event select states do.
			var hostSession = HostSession.Create(hostNetwork, Player("Guest"), ConnectionTypes.Local, Config.Version);
			var host = new GlassTableHostEvent(hostSession, Model(false, hostSession), SL.Get<IScreenFactory>().Multiplayer);
			hostSession.SetEvent(host);
			var guestSession = GuestSession.Create(guestNetwork, Player("Host"), ConnectionTypes.Local, Config.Version);
			var guest = new GlassTableGuestEvent(guestSession, Model(true, guestSession), SL.Get<IScreenFactory>().Multiplayer);
			guestSession.SetEvent(guest);

			// Then each loads the Multiplayer scene, whose entry point starts the session's event: here the guest's.
			PlayerLoop.UnloadScene();
			var scene = new GameObject("Multiplayer");
			scene.AddComponent<Scene>().StartUp();
			NetworkTests.Run(0.5f);
			// One process stands for both phones, so the host's game gets an input dispatcher of its own.
			((IDisposable)InputDispatcher.Instance).Dispose();
			return (host, guest, scene);
		}

		private static GlassTableModel Model(bool isRotated, ISession session)
		{
			return new GlassTableModel(isRotated, session.Player1, session.Player2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(), false);
		}

		private static Opponent Player(string name)
		{
			return new Opponent(1, 0, CareerLevel.Club, 44, name, PlayerCards.None, 20, 0);
		}
	}
}
