using System;
using System.Linq;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using UnityEngine;
using Xunit;

namespace Tests.Multiplayer
{
	// Each side that leaves goes back to the main menu, closing its session on the way.
	[Collection("Game services")]
	public class LeavingTests
	{
		[Fact]
		public void APlayerWhoQuitsTheResultsGoesToTheMainMenuAndTheOtherContinuesThereFromTheLostConnection()
		{
			var (host, guest, scene) = GlassTableTests.Pair();
			try
			{
				host.Start();
				NetworkTests.Run(12);
				// The host forfeits: both sides show the results.
				host.P1Forfeited();
				NetworkTests.Run(20);

				// The host's network tells the guest's that it closes, but here a heartbeat of the guest's, refused by the
				// closed port, can end the guest's receiving first; then the guest's network gives up on the host after a
				// second instead of the results' 15.
				guest.Session.Network.EnableConnectionTimeOut(1000);
				// Both phones' results are on this one screen: the host's quit is the one made before its card of the guest.
				GameObject[] made = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>().ToArray();
				Press(made.Take(Array.FindIndex(made, o => o.name == "Player Card Guest")).Last(o => o.name == "Left Clear Panel"));
				Assert.Equal((int)Levels.MainMenu, PlayerLoop.TakeLevel());
				Assert.Null(host.Session.Network);

				// The guest's results show the lost connection, and their continues go to the main menu too.
				NetworkTests.Run(20);
				Press(Button("LostConnection/Black Panel/Content/TextButton"));
				Press(Button("Right Clear Panel"));
				Assert.Equal((int)Levels.MainMenu, PlayerLoop.TakeLevel());
				Assert.Null(guest.Session.Network);
			}
			finally
			{
				host.Dispose();
				guest.Dispose();
				UnityEngine.Object.DestroyImmediate(scene);
			}
		}

		[Fact]
		public void TheHostsConfirmedDisconnectInTheEventSelectGoesToTheMainMenu()
		{
			var (host, guest, scene) = GlassTableTests.Pair();
			try
			{
				// The event select, as the menu opens it for the host once the players are paired.
				SL.Get<IScreenFactory>().Multiplayer.CreateEventSelectHost((IHostSession)host.Session, false).PrepareAndDisplay();
				NetworkTests.Run(1);
				Press(Button("EventSelect/DisconnectButton"));
				Press(Button("DisconnnectConfirm/Black Panel/YesButton"));
				Assert.Equal((int)Levels.MainMenu, PlayerLoop.TakeLevel());
				Assert.Null(host.Session.Network);
			}
			finally
			{
				host.Dispose();
				guest.Dispose();
				UnityEngine.Object.DestroyImmediate(scene);
			}
		}

		private static GameObject Button(string path)
		{
			return Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>()
				.Last(o => o.activeInHierarchy && PathOf(o.transform) == path);
		}

		private static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		// Hands the button the end of a touch on it, as the input dispatcher does, and lets the game answer.
		private static void Press(GameObject button)
		{
			((IInputReceiver)button.GetComponentInChildren<InputSubscriber>()).InputEndedInside(Vector3.zero);
			NetworkTests.Run(3);
		}
	}
}
